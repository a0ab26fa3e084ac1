using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace Melverix.Linkup.Tests.Pages
{
    // The pages of 008, 009, 011, 015 and the Shell are copied into this output folder as into the
    // program's; the images are resources of the Shell, which relative pack URIs made in code
    // resolve against.
    public class PageFilesTests
    {
        // The codes ConfigurationService.Reload can put in ConfigurationService.Language.
        private static readonly string[] Languages = { "zh-CHS", "zh-CHT", "vi-VN", "ru-RU", "ja-JP", "pt-PT", "en-US" };

        [Fact]
        public void Every_page_and_image_the_screens_load_is_in_the_build_output()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            var files = new List<string>
            {
                Path.Combine(root, @"wwwroot\HtmlEditor.html"),                                         // HtmlEditor
                Path.Combine(root, @"Plugins\DialogMessageContent_Text\WebPageContent\index.html"),     // DialogMessageView
                Path.Combine(root, "page/kest/kp/tabooWarning.html"),                                   // TabooWordsWarningView
                Path.Combine(root, "page/kest/kp/freeversiontabooWarning.html"),                        // FreeVersionTabooWordsWarningView
                Path.Combine(root, "Plugins/DialogMessageContent_Text/WebPageContent/messages.js"),      // shared by the message pages
                Path.Combine(root, "Plugins/DialogMessageContent_Text/WebPageContent/messages.css"),
                Path.Combine(root, "Dialog/dialog.js"),                                                 // the Dialog/Web_<lang> pages
                Path.Combine(root, "Html/Session_TrackList/tracklist.js"),
                Path.Combine(root, "WebApps/DialogMessageListView/dialogmessagelist.js"),
            };
            foreach (string language in Languages)
            {
                files.Add(Path.Combine(root, "Dialog/Web_" + language) + "/Demo.html");                         // DialogContentView
                files.Add(Path.Combine(root, "Html/Session_TrackList/" + language) + "/index.html");            // CustomerTrackListView
                files.Add(Path.Combine(root, "WebApps/DialogMessageListView/index." + language + ".html"));             // DialogMessageListView
            }
            // Windows separators in the callers' paths are read as separators here too.
            var missing = files.Select(f => f.Replace('\\', Path.DirectorySeparatorChar)).Where(f => !File.Exists(f)).ToList();
            // HtmlEditor lists the emotions folder and fails to construct without it.
            string emotions = Path.Combine(root, "Emotions_Chrome");
            if (!Directory.Exists(emotions) || Directory.GetFiles(emotions, "*.png").Length == 0)
            {
                missing.Add(emotions + "/*.png");
            }

            // CoverMessageBoxView, DeviceTypeIconConverter and SendOfflineMessageEditorView.
            var images = new[] { "Error", "Question", "Tips", "Warning" }.Select(n => "/Res/Images/" + n + ".png")
                .Concat(new[] { "device_mobile.png", "device_pc.png" }.Select(n => "/Resource/Images/" + n))
                .Concat(new[] { "send-picture-16", "send-file-16", "favourite-file-16", "help-yellow-24" }.Select(n => "/Resources/" + n + ".png"));
            var shell = Assembly.LoadFrom(Path.Combine(root, "Melverix.Linkup.Client.Shell.exe"));
            using (var reader = new ResourceReader(shell.GetManifestResourceStream("Melverix.Linkup.Client.Shell.g.resources")))
            {
                var keys = new HashSet<string>(reader.Cast<DictionaryEntry>().Select(e => (string)e.Key));
                missing.AddRange(images.Where(i => !keys.Contains(i.TrimStart('/').ToLowerInvariant())));
            }

            Assert.Empty(missing);
        }
    }
}
