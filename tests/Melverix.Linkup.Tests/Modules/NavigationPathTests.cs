using System;
using System.Collections.Generic;
using System.Linq;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Xunit;
using MenuTags = Melverix.Linkup.ApiContract.Const.MenuTags;

namespace Melverix.Linkup.Tests.Modules
{
    public class NavigationPathTests
    {
        /// <summary>
        /// Every module's navigation registrations, in the Shell's module order, built as each module
        /// builds them, from the module's own path constants where it has them (caption = the language
        /// text the path carries; action = registered with one). 015's SessionMenuController paths are
        /// hidden strings and are not among them.
        /// </summary>
        private static IEnumerable<(string Module, string Path, string Caption, bool Action)> Registrations(IShellLanguage l)
        {
            // 013 QuicklyReplyModule.InitializeModule writes its paths as literals (QuicklyReplyModule.cs:67-70).
            yield return ("013", "ms://Personal<label=" + l.QuicklyReply_MainMenu_StaffPersonalSettings + ">", l.QuicklyReply_MainMenu_StaffPersonalSettings, false);
            yield return ("013", "ms://Personal/QuicklyReply/QuicklyReply<Header=" + l.QuicklyReply_MainMenu_QuicklyReply + ">", l.QuicklyReply_MainMenu_QuicklyReply, true);
            yield return ("013", "ms://Personal/QuicklyReply/FavouriteFile<Header=" + l.QuicklyReply_MainMenu_FavouriteFile + ">", l.QuicklyReply_MainMenu_FavouriteFile, true);
            // 015 SessionModule.InitializeNavigation
            string menu = Part("Session", "SessionModuleConstants", "MENU"), line = Part("Session", "SessionModuleConstants", "DIVIDING_LINE");
            yield return ("015", $"{menu}<label={l.Session_MainMenu_Session}>", l.Session_MainMenu_Session, false);
            yield return ("015", $"{menu}{line}Session{line}Monitor<Header={l.Session_MainMenu_Monitor}>", l.Session_MainMenu_Monitor, true);
            // 011 HistoryModule.RegisterNavigation
            yield return ("011", MenuTags.NavigationRoot + "<label=" + l.History_MainMenu_Session + MenuTags.NavigationTail, l.History_MainMenu_Session, false);
            yield return ("011", MenuTags.NavigationRoot + "/History/History<Header=" + l.History_MainMenu_History + MenuTags.NavigationTail, l.History_MainMenu_History, true);
            // 014 RobotModule.RegisterNavigation writes its paths as literals (RobotModule.cs:69, 73).
            yield return ("014", "ms://Site<label=" + l.SiteSettings_MainMenu_SiteSettings + ">", l.SiteSettings_MainMenu_SiteSettings, false);
            yield return ("014", "ms://Site/Robot/RobotItems<Header=" + l.Robot_MainMenu_ItemSettings + ">", l.Robot_MainMenu_ItemSettings, true);
            // 016 SystemSetupModule.RegisterNavigateItems
            string site = Part("SiteSettings", "NavigationItem", "小林坐席端");
            yield return ("016", site + "<label=" + l.SiteSettings_MainMenu_SiteSettings + ">", l.SiteSettings_MainMenu_SiteSettings, false);
            yield return ("016", site + "/SiteSettings/WebManagement<Header=" + l.SiteSettings_MainMenu_WebManagement + ">", l.SiteSettings_MainMenu_WebManagement, true);
            yield return ("016", site + "/SiteSettings/SiteSettings<Header=" + l.SiteSettings_MainMenu_SiteSettings + ">", l.SiteSettings_MainMenu_SiteSettings, true);
            yield return ("016", site + "/SiteSettings/SkillGroup<Header=" + l.SiteSettings_MainMenu_SkillGroupSettings + ">", l.SiteSettings_MainMenu_SkillGroupSettings, true);
            // 017 PersonalSetupModule.RegisterNavigation
            string personal = Part("StaffPersonalSettings", "TreeToolbarNavigationPath", "SetupGroupPath");
            string separator = Part("StaffPersonalSettings", "TreeToolbarNavigationPath", "PathSeparator");
            yield return ("017", personal + "<label=" + l.StaffPersonalSettings_MainMenu_StaffPersonalSettings + ">", l.StaffPersonalSettings_MainMenu_StaffPersonalSettings, false);
            yield return ("017", personal + separator + "StaffPersonalSettings" + separator + "PersonalSettings<Header=" + l.StaffPersonalSettings_MainMenu_StaffPersonalSettings + ">", l.StaffPersonalSettings_MainMenu_StaffPersonalSettings, true);
            yield return ("017", personal + separator + "StaffPersonalSettings" + separator + "UpdatePassword<Header=" + l.StaffPersonalSettings_MainMenu_UpdatePassword + ">", l.StaffPersonalSettings_MainMenu_UpdatePassword, true);
        }

        /// <summary>
        /// A path constant of a module's internal class (only that class is loaded: the module
        /// classes hold WPF fields, which Mono cannot load).
        /// </summary>
        private static string Part(string module, string type, string name)
        {
            string ns = "Melverix.Linkup.Client.Modules." + module;
            return (string)Type.GetType(ns + "." + type + ", " + ns, true).GetField(name).GetValue(null);
        }

        /// <summary>
        /// NavigationStripView registers only protocol "ms"; CreateItem makes a tab from codon 0
        /// (header = "label"), a panel from codon 1 and a button from codon 2 (caption = "Header"),
        /// finds existing ones by codon name, and a button runs the action of the registration that
        /// made it. So each entry with an action must name a tab, panel and button in full (the
        /// names not cut by the caption) that no earlier registration made.
        /// </summary>
        [Fact]
        public void EveryModuleEntryParsesIntoTheTabPanelAndButtonCreateItemMakes()
        {
            foreach (var language in ShellLanguage.GetLanguages())
            {
                var made = new HashSet<string>();
                foreach (var r in Registrations(language))
                {
                    string where = r.Module + " " + language.Culture.Name + ": " + r.Path;
                    // As NavigationCodon(path) makes its Path (NavigationCodon itself names WPF types Mono lacks).
                    var path = new NavigationPath(r.Path);
                    Assert.True(path.Protocol == "ms", where);
                    var segments = r.Path.Substring(r.Path.IndexOf("://") + 3).Split('/');
                    Assert.True(path.PathCodon.Count == (r.Action ? 3 : 1), where);
                    for (int i = 0; i < path.PathCodon.Count; i++)
                    {
                        Assert.True(path.Get(i).Name == segments[i].Split('<')[0], where);
                    }
                    var last = path.PathCodon.Last();
                    Assert.True(last.Propertys.TryGetValue(r.Action ? "Header" : "label", out var caption) && caption == r.Caption, where);
                    if (r.Action)
                    {
                        Assert.True(made.Add(string.Join("/", path.PathCodon.Select(c => c.Name))), where);
                    }
                }
            }
        }
    }
}
