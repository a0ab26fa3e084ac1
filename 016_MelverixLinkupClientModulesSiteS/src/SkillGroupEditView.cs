/*
 * Edits or creates one skill group in a dialog window. A caller that sets SkillGroup before Loaded
 * gets edit mode; otherwise Loaded creates an empty group. Submit runs from OK or the Return key:
 * it validates, maps the group to a DTO with the display name taken from dataGridTitle, and calls
 * create or update. Success closes the dialog with DialogResult true. Failure shows the API
 * message in a cover over the window and keeps it open.
 */
using System;
using System.Windows;
using AutoMapper;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
	/// <summary>
	/// SkillGroupEditView.xaml 的交互逻辑
	/// </summary>
	public partial class SkillGroupEditView : Window
	{
		private static readonly LocalContextService localContext = ServiceUnity.LocalContextService;
		private static readonly SkillGroupApi api = ApiUnity.Instance.SkillGroup;
		private static readonly IMapper mapper = ServiceUnity.Mapper;

		private bool isEdit = false;

		private BusyCoverAdapter busyCoverAdapter;
		private UIElementCover parameterInputCoverAdapter;

		private CoverMessageBoxView messageBoxView;

		private SkillGroup skillGroup;

		public SkillGroup SkillGroup
		{
			get { return this.skillGroup; }
			// The setter also makes the group the DataContext, so the bindings follow whichever
			// group is assigned.
			set
			{
				this.skillGroup = value;

				this.DataContext = value;
			}
		}

		public SkillGroupEditView()
		{
			this.InitializeComponent();

			this.Title = ShellLanguage.Current.SiteSettings_SkillGroupEditView_Title;
			this.btnOK.Content = ShellLanguage.Current.SiteSettings_SkillGroupEditView_OK;
			this.btnCancel.Content = ShellLanguage.Current.SiteSettings_SkillGroupEditView_Cancel;

			this.busyCoverAdapter = new BusyCoverAdapter(this.rootGrid);

			this.parameterInputCoverAdapter = new UIElementCover(this.rootGrid);

			this.messageBoxView = new CoverMessageBoxView(this.parameterInputCoverAdapter);
		}

		void View_Loaded(object sender, RoutedEventArgs e)
		{
			// This check must run before the null check below replaces the group; otherwise a new
			// group would be treated as an edit.
			this.isEdit = this.SkillGroup != null;

			if (this.SkillGroup is null)
				this.SkillGroup = new SkillGroup();

			// The display name is edited through dataGridTitle rather than through binding, and
			// Submit reads it back.
			this.dataGridTitle.SetData(this.SkillGroup.DisplayNameForCustomer);
		}

		private void View_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
		{
			if (e.Key == System.Windows.Input.Key.Return)
				this.Submit();
		}

		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			this.Submit();
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
			this.Close();
		}

		/// <summary>
		///   校验数据，并设置ui提示出错项
		/// </summary>
		private bool ValidateData()
		{
			var validateResult = ValidateHelper.UpdateSource(this);

			return validateResult.Success;
		}

		private void Submit()
		{
			if (!this.ValidateData()) return;

			this.busyCoverAdapter.ShowLoading();

			// The order value comes from the current tick count, so a group submitted later gets a
			// larger value.
			this.SkillGroup.NumericalOrder = DateTime.Now.Ticks;

			var inDto = mapper.Map<SkillGroupInDto>(this.SkillGroup);
			// Replaces the mapped name with the grid's content, then copies it back onto the
			// caller's group object.
			inDto.DisplayNameForCustomer = this.dataGridTitle.GetData();

			this.SkillGroup.DisplayNameForCustomer = inDto.DisplayNameForCustomer;

			if (!this.isEdit)
			{
				var apiResult1 = api.CreateSkillGroup(inDto);
				if (apiResult1.Successful)
				{
					// Stores the Id returned by the server, so the caller's object matches the
					// created record.
					this.SkillGroup.Id = apiResult1.NormalResult.Data;

					this.busyCoverAdapter.IsBusy = false;
					this.DialogResult = true;
					this.Close();
				}
				else
				{
					this.busyCoverAdapter.IsBusy = false;
					// On failure the busy cover is removed and the message box is placed in the
					// input cover. DialogResult is not set, so the dialog stays open for another
					// attempt.
					this.messageBoxView.Image = MessageBoxImage.None;
					this.messageBoxView.Text = apiResult1.Message;
					this.messageBoxView.Button = MessageBoxButton.OK;
					this.parameterInputCoverAdapter.ChildContent = this.messageBoxView;
					this.parameterInputCoverAdapter.Show();
				}
			}
			else
			{
				var apiResult = api.UpdateSkillGroup(inDto);
				if (apiResult.Successful)
				{
					this.busyCoverAdapter.IsBusy = false;
					this.DialogResult = true;
					this.Close();
				}
				else
				{
					this.busyCoverAdapter.IsBusy = false;
					this.messageBoxView.Image = MessageBoxImage.None;
					this.messageBoxView.Text = apiResult.Message;
					this.messageBoxView.Button = MessageBoxButton.OK;
					this.parameterInputCoverAdapter.ChildContent = this.messageBoxView;
					this.parameterInputCoverAdapter.Show();
				}
			}
		}
	}
}
