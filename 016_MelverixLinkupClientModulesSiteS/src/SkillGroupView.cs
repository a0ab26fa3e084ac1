/*
 * Skill group window over SkillGroupApi. Every server call follows one pattern:
 * busyCoverAdapter.ShowLoading, then on failure the cover stops animating and keeps the server
 * message, and on success IsBusy is cleared. LoadData fills skillGroupList; each selection change
 * runs LoadStaffList, which fills staffList for the selected group, and staff adds and removals
 * reload that list. Removing a group asks first through a CoverMessageBoxView inside
 * uiElementCover and does its work in the callback. ShowInstance keeps one window in the static
 * instance field.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using AutoMapper;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// Skill group list. Create and modify open SkillGroupEditView; the list reloads after a save.
    /// The selected group's staff are listed beside it; add staff opens MultipleStaffChooseView
    /// over the staff loaded at login. The settings tab saves the skill-group setting.
    /// </summary>
    public partial class SkillGroupView : WindowBase
    {
        /// <summary>
        /// Shared by every instance, taken from ApiUnity and ServiceUnity when the class is first
        /// used.
        /// </summary>
        private static readonly SkillGroupApi api = ApiUnity.Instance.SkillGroup;
        private static readonly IMapper mapper = ServiceUnity.Mapper;
        private static readonly SkillGroupService skillGroupService = ServiceUnity.SkillGroup;

        /// <summary>
        /// Holds the last window ShowInstance made; replaced once that window is no longer loaded.
        /// </summary>
        static SkillGroupView instance;

        /// <summary>
        /// Bound to dataGrid and dataGridStaff in the constructor; they are refilled in place,
        /// never replaced.
        /// </summary>
        private readonly ObservableCollection<SkillGroup> skillGroupList = new ObservableCollection<SkillGroup>();
        private readonly ObservableCollection<Staff> staffList = new ObservableCollection<Staff>();
        /// <summary>
        /// Both covers sit over rootGrid; busyCoverAdapter shows loading and errors, uiElementCover
        /// hosts the confirm box.
        /// </summary>
        private BusyCoverAdapter busyCoverAdapter;
        private UIElementCover uiElementCover;
        private CoverMessageBoxView coverMessageBoxView;

        public SkillGroupView()
        {
            this.InitializeComponent();

            this.Title = ShellLanguage.Current.SiteSettings_SkillGroupView_Title;
            this.btnCreate.Content = ShellLanguage.Current.SiteSettings_SkillGroupView_Create;
            this.btnModify.Content = ShellLanguage.Current.SiteSettings_SkillGroupView_Modify;
            this.btnRemove.Content = ShellLanguage.Current.SiteSettings_SkillGroupView_Remove;
            this.columnName.Header = ShellLanguage.Current.SiteSettings_SkillGroupView_SkillGroups_Name;
            this.dataGrid.ItemsSource = this.skillGroupList;
            this.tabSkillGroups.Header = ShellLanguage.Current.SiteSettings_SkillGroupView_SkillGroups;
            this.btnAddStaff.Content = ShellLanguage.Current.SiteSettings_SkillGroupView_AddStaff;
            this.btnRemoveStaff.Content = ShellLanguage.Current.SiteSettings_SkillGroupView_SkillGroups_RemoveStaff;
            this.columnStaffName.Header = ShellLanguage.Current.SiteSettings_SkillGroupView_SkillGroups_StaffName;
            this.dataGridStaff.ItemsSource = this.staffList;
            this.tabSettings.Header = ShellLanguage.Current.SiteSettings_SkillGroupView_Settings;
            this.checkBoxEnabled.Content = ShellLanguage.Current.SiteSettings_SkillGroupView_Settings_Enable;
            this.txtEnableRemark.Text = ShellLanguage.Current.SiteSettings_SkillGroupView_Settings_EnableRemark;
            this.btnSaveSettings.Content = ShellLanguage.Current.SiteSettings_SkillGroupView_Settings_Save;
            // The setting loaded at login; SkillGroupSettingsUpdateHandler replaces it when it changes.
            this.checkBoxEnabled.IsChecked = skillGroupService.Settings.Enabled;

            // The covers are created after InitializeComponent, since they need rootGrid.
            this.busyCoverAdapter = new BusyCoverAdapter(this.rootGrid);
            this.uiElementCover = new UIElementCover(this.rootGrid);
            this.coverMessageBoxView = new CoverMessageBoxView(this.uiElementCover);
        }

        void View_Loaded(object sender, RoutedEventArgs e)
        {
            ServiceUnity.EnvironmentService.ShellView.SetOwner(this);
            // Data loads on Loaded rather than in the constructor.
            this.LoadData();
        }

        private void LoadData()
        {
            this.busyCoverAdapter.ShowLoading();
            // Only the first page of 100 is requested.
            var args = new GetListDataArgs();
            args.PagingInfo.PageSize = 100;
            // The call returns its result directly, so the window waits for it on the UI thread.
            var result = api.GetSkillGroupList(args);
            // On failure the cover stays up with the server message.
            if (!result.Successful)
            {
                this.busyCoverAdapter.Animation = false;
                this.busyCoverAdapter.Text = result.Message;
                return;
            }

            // The list is cleared only after a successful response, so a failed reload leaves the
            // old rows under the error cover.
            this.skillGroupList.Clear();
            // AutoMapper maps the returned page's items to client SkillGroup objects.
            foreach (var item in mapper.Map<List<SkillGroup>>(result.NormalResult.Data.Data))
                this.skillGroupList.Add(item);

            this.busyCoverAdapter.IsBusy = false;
        }

        private void btnCreate_Click(object sender, RoutedEventArgs e)
        {
            var view = new SkillGroupEditView { Owner = this };
            // Only a dialog result of true reloads; a cancelled create leaves the list as it is.
            if (view.ShowDialog() == true) this.LoadData();
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            var skillGroup = this.GetSelected();
            if (skillGroup is null) return;

            // A copy is edited, so a cancelled edit leaves the row as it was.
            var view = new SkillGroupEditView { Owner = this, SkillGroup = skillGroup.Clone() };
            // Same reload rule as create; the copy only replaces the row through that reload.
            if (view.ShowDialog() == true) this.LoadData();
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            var skillGroup = this.GetSelected();
            if (skillGroup is null) return;

            // The box is set up first; the Callback receives the button pressed after Show.
            this.coverMessageBoxView.Image = MessageBoxImage.Exclamation;
            this.coverMessageBoxView.Text = ShellLanguage.Current.SiteSettings_SkillGroupView_RemoveConfirm;
            this.coverMessageBoxView.Button = MessageBoxButton.YesNo;
            this.coverMessageBoxView.Callback = messageBoxResult =>
            {
                // Anything but Yes, including No, removes nothing.
                if (messageBoxResult != MessageBoxResult.Yes) return;

                this.busyCoverAdapter.ShowLoading();
                var result = api.RemoveSkillGroup(skillGroup.Id);
                if (!result.Successful)
                {
                    this.busyCoverAdapter.Animation = false;
                    this.busyCoverAdapter.Text = result.Message;
                    return;
                }
                // The group is removed locally rather than by reloading; removing the selected row
                // clears the selection and thus the staff list.
                this.skillGroupList.Remove(skillGroup);
                this.busyCoverAdapter.IsBusy = false;
            };
            // The box only appears once it is set as the cover's content and the cover is shown.
            this.uiElementCover.ChildContent = this.coverMessageBoxView;
            this.uiElementCover.Show();
        }

        /// <summary>
        /// Fires also when a reload or removal clears the selection, so the staff list follows the
        /// group list.
        /// </summary>
        private void dataGrid_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.LoadStaffList();
        }

        private void LoadStaffList()
        {
            // Cleared before the selection check, so no selected group means an empty staff list.
            this.staffList.Clear();
            // A reload of the groups clears the selection, and with it the staff list.
            var skillGroup = this.dataGrid.SelectedItem as SkillGroup;
            if (skillGroup is null) return;

            this.busyCoverAdapter.ShowLoading();
            // As LoadData, only the first page of 100 is requested.
            var args = new GetListDataArgs();
            args.PagingInfo.PageSize = 100;
            // The selected group's Id is sent under the SkillGroupId parameter.
            args.Parameters.Add("SkillGroupId", skillGroup.Id);
            var result = api.GetSkillGroupStaffList(args);
            if (!result.Successful)
            {
                this.busyCoverAdapter.Animation = false;
                this.busyCoverAdapter.Text = result.Message;
                return;
            }

            foreach (var item in mapper.Map<List<Staff>>(result.NormalResult.Data.Data))
                this.staffList.Add(item);

            this.busyCoverAdapter.IsBusy = false;
        }

        private void btnAddStaff_Click(object sender, RoutedEventArgs e)
        {
            var skillGroup = this.GetSelected();
            if (skillGroup is null) return;

            var view = new MultipleStaffChooseView { Owner = this };
            // A cancelled choice sends nothing and keeps the cover down.
            if (view.ShowDialog() != true) return;

            this.busyCoverAdapter.ShowLoading();
            // Only the staff Ids of the chosen items are sent.
            var args = new AddStaffListToSkillGroupArgs
            {
                SkillGroupId = skillGroup.Id,
                StaffIdArray = view.SelectedStaffList.Select(m => m.Staff.Id).ToArray(),
            };
            var result = api.AddStaffListToSkillGroup(args);
            if (!result.Successful)
            {
                this.busyCoverAdapter.Animation = false;
                this.busyCoverAdapter.Text = result.Message;
                return;
            }
            // Reloading the staff list also clears the busy cover on success.
            this.LoadStaffList();
        }

        private void btnRemoveStaff_Click(object sender, RoutedEventArgs e)
        {
            var skillGroup = this.GetSelected();
            if (skillGroup is null) return;

            var staff = this.dataGridStaff.SelectedItem as Staff;
            // Without a selected staff row a notice is shown and nothing is sent.
            if (staff is null)
            {
                MessageBox.Show(ShellLanguage.Current.Core_StaffChooseView_SelectNotice, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            this.busyCoverAdapter.ShowLoading();
            // Removes one staff member by the group and staff Ids; the grid is refreshed only
            // after success.
            var result = api.RemoveStaffFormSkillGroup(skillGroup.Id, staff.Id);
            if (!result.Successful)
            {
                this.busyCoverAdapter.Animation = false;
                this.busyCoverAdapter.Text = result.Message;
                return;
            }
            this.LoadStaffList();
        }

        private void btnSaveSettings_Click(object sender, RoutedEventArgs e)
        {
            this.busyCoverAdapter.ShowLoading();
            // Id comes from the setting loaded at login; IsChecked == true turns an unchecked or
            // indeterminate box into false.
            var inDto = new SkillGroupSettingsInDto { Id = skillGroupService.Settings.Id, Enabled = this.checkBoxEnabled.IsChecked == true };
            var result = api.UpdateSkillGroupSettings(inDto);
            if (!result.Successful)
            {
                this.busyCoverAdapter.Animation = false;
                this.busyCoverAdapter.Text = result.Message;
                return;
            }
            // The cover is cleared before the confirmation box is shown.
            this.busyCoverAdapter.IsBusy = false;

            MessageBox.Show(ShellLanguage.Current.SiteSettings_SkillGroupView_SettingsUpdated, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Shows the select-a-group notice when nothing is selected and still returns null; each
        /// caller returns on null.
        /// </summary>
        private SkillGroup GetSelected()
        {
            var skillGroup = this.dataGrid.SelectedItem as SkillGroup;
            if (skillGroup is null)
                MessageBox.Show(ShellLanguage.Current.SiteSettings_SkillGroupView_SelectSkillGroupNotice, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Information);
            return skillGroup;
        }

        public static void ShowInstance()
        {
            // A closed window cannot be shown again, so one that is no longer loaded is replaced.
            if (instance is null || !instance.IsLoaded)
                instance = new SkillGroupView();

            // Show then Activate brings an already open window to the front.
            instance.Show();
            instance.Activate();
        }
    }
}
