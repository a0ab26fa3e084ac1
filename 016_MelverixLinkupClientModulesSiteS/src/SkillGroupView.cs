using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using AutoMapper;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// Skill group list. Create and modify open SkillGroupEditView; the list reloads after a save.
    /// </summary>
    public partial class SkillGroupView : WindowBase
    {
        private static readonly SkillGroupApi api = ApiUnity.Instance.SkillGroup;
        private static readonly IMapper mapper = ServiceUnity.Mapper;

        static SkillGroupView instance;

        private readonly ObservableCollection<SkillGroup> skillGroupList = new ObservableCollection<SkillGroup>();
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

            this.busyCoverAdapter = new BusyCoverAdapter(this.rootGrid);
            this.uiElementCover = new UIElementCover(this.rootGrid);
            this.coverMessageBoxView = new CoverMessageBoxView(this.uiElementCover);
        }

        void View_Loaded(object sender, RoutedEventArgs e)
        {
            ServiceUnity.EnvironmentService.ShellView.SetOwner(this);
            this.LoadData();
        }

        private void LoadData()
        {
            this.busyCoverAdapter.ShowLoading();
            // Only the first page of 100 is requested.
            var args = new GetListDataArgs();
            args.PagingInfo.PageSize = 100;
            var result = api.GetSkillGroupList(args);
            // On failure the cover stays up with the server message.
            if (!result.Successful)
            {
                this.busyCoverAdapter.Animation = false;
                this.busyCoverAdapter.Text = result.Message;
                return;
            }

            this.skillGroupList.Clear();
            foreach (var item in mapper.Map<List<SkillGroup>>(result.NormalResult.Data.Data))
                this.skillGroupList.Add(item);

            this.busyCoverAdapter.IsBusy = false;
        }

        private void btnCreate_Click(object sender, RoutedEventArgs e)
        {
            var view = new SkillGroupEditView { Owner = this };
            if (view.ShowDialog() == true) this.LoadData();
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            var skillGroup = this.GetSelected();
            if (skillGroup is null) return;

            // A copy is edited, so a cancelled edit leaves the row as it was.
            var view = new SkillGroupEditView { Owner = this, SkillGroup = skillGroup.Clone() };
            if (view.ShowDialog() == true) this.LoadData();
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            var skillGroup = this.GetSelected();
            if (skillGroup is null) return;

            this.coverMessageBoxView.Image = MessageBoxImage.Exclamation;
            this.coverMessageBoxView.Text = ShellLanguage.Current.SiteSettings_SkillGroupView_RemoveConfirm;
            this.coverMessageBoxView.Button = MessageBoxButton.YesNo;
            this.coverMessageBoxView.Callback = messageBoxResult =>
            {
                if (messageBoxResult != MessageBoxResult.Yes) return;

                this.busyCoverAdapter.ShowLoading();
                var result = api.RemoveSkillGroup(skillGroup.Id);
                if (!result.Successful)
                {
                    this.busyCoverAdapter.Animation = false;
                    this.busyCoverAdapter.Text = result.Message;
                    return;
                }
                this.skillGroupList.Remove(skillGroup);
                this.busyCoverAdapter.IsBusy = false;
            };
            this.uiElementCover.ChildContent = this.coverMessageBoxView;
            this.uiElementCover.Show();
        }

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

            instance.Show();
            instance.Activate();
        }
    }
}
