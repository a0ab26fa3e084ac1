/*
 * A WPF user control for the session region that shows a skill group section and up to three
 * customer fill-in fields, each shown or hidden according to current settings. The constructor
 * subscribes it to four aggregator events, all delivered on the UI thread. Session activation and
 * invalidation set or clear the data contexts of the two sections. Settings updates, and each call
 * to Active, rerun updateVisibility, which lays out the sections and publishes whether any input
 * section is showing. Loaded republishes that last computed flag.
 */
using Prism.Events;
using Prism.Regions;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Languages;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Modules.Session
{
    /// <summary>
    /// SessionExternalDataPortalView.xaml 的交互逻辑
    /// </summary>
    public partial class SessionExternalDataPortalView : UserControl
    {
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        private readonly SkillGroupService _skillGroupService;
        private readonly LocalContextService _localContextService;
        /// <summary>
        /// True when the skill group grid or at least one of the three fill-in rows is shown. Each
        /// updateVisibility pass recomputes it from scratch, and both updateVisibility and
        /// UserControl_Loaded publish it.
        /// </summary>
        private bool _anyUserInputSectionVisible = false;

        /// <summary>
        /// Taken from the static ServiceUnity rather than the constructor, and used only to check
        /// whether the shell is closing.
        /// </summary>
        private readonly EnvironmentService _environmentService = ServiceUnity.EnvironmentService;
        public SessionExternalDataPortalView(IRegionManager regionManager, SkillGroupService skillGroupService, LocalContextService localContextService)
        {
            InitializeComponent();

            this._regionManager = regionManager;
            // The aggregator comes from ServiceUnity rather than a constructor parameter, so
            // subscriptions and publications go through that shared instance.
            this._eventAggregator = ServiceUnity.EventAggregator;
            this._skillGroupService = skillGroupService;
            this._localContextService = localContextService;

            //订阅发布消息

            subscribeToEvent();
        }

        /// <summary>
        /// Recomputes layout first so the view and the published flag match current settings, then
        /// shows the view in the session region. It activates the view if the region already holds
        /// it and otherwise adds it, so repeated calls do not add it twice.
        /// </summary>
        public void Active()
        {
            updateVisibility();

            var r = this._regionManager.Regions[ViewNames.SessionRegionName];

            if (r.Views.Contains(this))
            {
                r.Activate(this);
            }
            else
            {
                r.Add(this);
            }
        }
        private void subscribeToEvent()
        {
            // UIThread delivery matters because every handler writes control properties or data
            // contexts, which WPF only allows on the dispatcher thread.
            this._eventAggregator.GetEvent<SessionActivatedEvent>().Subscribe(SessionActivatedEventHandler, ThreadOption.UIThread);
            this._eventAggregator.GetEvent<SessionInvalidEvent>().Subscribe(SessionInvalidEventHandler, ThreadOption.UIThread);
            this._eventAggregator.GetEvent<SiteSettings_CustomerFillInFieldBeforeStartUpdatedEvent>().Subscribe(SiteSettings_CustomerFillInFieldBeforeStartUpdatedEventHandler, ThreadOption.UIThread);
            this._eventAggregator.GetEvent<SkillGroupSettingsUpdatedEvent>().Subscribe(SkillGroupSettingsUpdatedEventHandler, ThreadOption.UIThread);
        }

        /// <summary>
        /// Sets the visibility and row heights of both sections from the skill group and site
        /// settings, then publishes the resulting flag.
        /// </summary>
        private void updateVisibility()
        {
            // While the shell closes, nothing is touched, and neither the flag nor the event is
            // updated.
            if (this._environmentService.ShellView.IsClosing) { return; }

            // Reset so that the flag reflects only what this pass makes visible.
            this._anyUserInputSectionVisible = false;

            // Missing settings, or Enabled not equal to true, collapses the skill group grid and
            // leaves the flag unchanged.
            if (this._skillGroupService.Settings != null && this._skillGroupService.Settings.Enabled == true)
            {
                this.gridSkillGroups.Visibility = Visibility.Visible;

                this._anyUserInputSectionVisible = true;
            }
            else
            {
                this.gridSkillGroups.Visibility = Visibility.Collapsed;
            }

            // Whenever the settings object exists, the fill-in grid is made visible, even if all
            // three fields are off. Each field is then hidden by setting its row height to zero
            // rather than collapsing its controls. With all three off, the grid is visible but
            // empty and the flag stays false unless skill groups set it.
            if (this._localContextService.SiteSettings_CustomerFillInFieldBeforeStart != null)
            {
                var item = this._localContextService.SiteSettings_CustomerFillInFieldBeforeStart;

                this.gridCustomerFillInFieldBeforeStart.Visibility = Visibility.Visible;
                if (item.CustomerFillInFieldBeforeStart1)
                {
                    this._anyUserInputSectionVisible = true;
                    if (item.CustomerFillInFieldBeforeStart1_Title_Languages != null)
                    {
                        // A localized title is looked up under Constants.LanguageKey when a
                        // language table exists. Otherwise the plain title is used. Either way a
                        // colon is appended, so "Name" becomes "Name:" and a null title yields
                        // just ":".
                        this.txtCustomerFillInFieldBeforeStart1_Title.Text = LanguagesSettingsHelper.Instance.GetLanguageValue(item.CustomerFillInFieldBeforeStart1_Title_Languages, Constants.LanguageKey) + ":";

                    }
                    else
                    {
                        this.txtCustomerFillInFieldBeforeStart1_Title.Text = item.CustomerFillInFieldBeforeStart1_Title + ":";
                    }
                    

                    // The 0 is ignored for Auto, so the row sizes to its content.
                    this.gridCustomerFillInFieldBeforeStart.RowDefinitions[0].Height = new GridLength(0, GridUnitType.Auto);

                    if (item.CustomerFillInFieldBeforeStart1_MultipleRow)
                    {
                        // NaN lets the box grow with its text up to 55, after which a scrollbar
                        // appears as needed. The single-row branch fixes the height at 16 with the
                        // scrollbar hidden.
                        this.txtCustomerFillInFieldBeforeStart1.Height = double.NaN;
                        this.txtCustomerFillInFieldBeforeStart1.MaxHeight = 55;
                        this.txtCustomerFillInFieldBeforeStart1.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

                    }
                    else
                    {
                        this.txtCustomerFillInFieldBeforeStart1.Height = 16;
                        this.txtCustomerFillInFieldBeforeStart1.MaxHeight = 16;
                        this.txtCustomerFillInFieldBeforeStart1.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
                    }
                }
                else
                {
                    // A zero-height row hides field 1 while its controls keep their values and
                    // bindings.
                    this.gridCustomerFillInFieldBeforeStart.RowDefinitions[0].Height = new GridLength(0);
                }

                // Field 2 uses the same steps as field 1, applied to row 1.
                if (item.CustomerFillInFieldBeforeStart2)
                {
                    this._anyUserInputSectionVisible = true;

                    if (item.CustomerFillInFieldBeforeStart2_Title_Languages != null)
                    {
                        this.txtCustomerFillInFieldBeforeStart2_Title.Text = LanguagesSettingsHelper.Instance.GetLanguageValue(item.CustomerFillInFieldBeforeStart2_Title_Languages, Constants.LanguageKey) + ":";

                    }
                    else
                    {
                        this.txtCustomerFillInFieldBeforeStart2_Title.Text = item.CustomerFillInFieldBeforeStart2_Title + ":";
                    }
                    this.gridCustomerFillInFieldBeforeStart.RowDefinitions[1].Height = new GridLength(0, GridUnitType.Auto);

                    if (item.CustomerFillInFieldBeforeStart2_MultipleRow)
                    {
                        this.txtCustomerFillInFieldBeforeStart2.Height = double.NaN;
                        this.txtCustomerFillInFieldBeforeStart2.MaxHeight = 55;
                        this.txtCustomerFillInFieldBeforeStart2.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

                    }
                    else
                    {
                        this.txtCustomerFillInFieldBeforeStart2.Height = 16;
                        this.txtCustomerFillInFieldBeforeStart2.MaxHeight = 16;
                        this.txtCustomerFillInFieldBeforeStart2.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;

                    }

                }
                else
                {
                    this.gridCustomerFillInFieldBeforeStart.RowDefinitions[1].Height = new GridLength(0);
                }

                // Field 3 uses the same steps, applied to row 2.
                if (item.CustomerFillInFieldBeforeStart3)
                {
                    this._anyUserInputSectionVisible = true;
                    if (item.CustomerFillInFieldBeforeStart3_Title_Languages != null)
                    {
                        this.txtCustomerFillInFieldBeforeStart3_Title.Text = LanguagesSettingsHelper.Instance.GetLanguageValue(item.CustomerFillInFieldBeforeStart3_Title_Languages, Constants.LanguageKey) + ":";

                    }
                    else
                    {
                        this.txtCustomerFillInFieldBeforeStart3_Title.Text = item.CustomerFillInFieldBeforeStart3_Title + ":";
                    }

                    this.gridCustomerFillInFieldBeforeStart.RowDefinitions[2].Height = new GridLength(0, GridUnitType.Auto);

                    if (item.CustomerFillInFieldBeforeStart3_MultipleRow)
                    {
                        this.txtCustomerFillInFieldBeforeStart3.Height = double.NaN;
                        this.txtCustomerFillInFieldBeforeStart3.MaxHeight = 55;
                        this.txtCustomerFillInFieldBeforeStart3.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

                    }
                    else
                    {
                        this.txtCustomerFillInFieldBeforeStart3.Height = 16;
                        this.txtCustomerFillInFieldBeforeStart3.MaxHeight = 16;
                        this.txtCustomerFillInFieldBeforeStart3.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;

                    }
                }
                else
                {
                    this.gridCustomerFillInFieldBeforeStart.RowDefinitions[2].Height = new GridLength(0);
                }
            }
            else
            {
                this.gridCustomerFillInFieldBeforeStart.Visibility = Visibility.Collapsed;
            }

            // Every pass that gets past the closing check announces the new flag, even if it has
            // not changed.
            this._eventAggregator.GetEvent<SessionExternalDataPortalViewStateChangedEvent>().Publish(new SessionExternalDataPortalViewStateChangedEventArgs(this._anyUserInputSectionVisible));
        }

        #region 事件处理

        private void SessionActivatedEventHandler(SessionActivatedEventArgs obj)
        {
            // Only a session with a skill group id rebinds the skill group panel. When the id is
            // absent, the panel keeps whatever context it had before.
            if (obj.SessionContext.SkillGroupId is Guid skillGroupId)
            {
                this.stackPanelSkillGroup.DataContext = this._skillGroupService.GetSkillGroup(skillGroupId);
            }
            // The fill-in fields bind to the activated session's context.
            this.gridCustomerFillInFieldBeforeStart.DataContext = obj.SessionContext;
        }

        private void SessionInvalidEventHandler(SessionInvalidEventArgs obj)
        {
            // Clearing both contexts empties the bound displays; visibility and row heights are
            // left as they were.
            this.stackPanelSkillGroup.DataContext = null;
            this.gridCustomerFillInFieldBeforeStart.DataContext = null;
        }

        /// <summary>
        /// Site fill-in settings changed, so layout and the flag are recomputed.
        /// </summary>
        private void SiteSettings_CustomerFillInFieldBeforeStartUpdatedEventHandler()
        {
            updateVisibility();
        }

        /// <summary>
        /// Skill group settings changed, so the skill group section is re-evaluated.
        /// </summary>
        private void SkillGroupSettingsUpdatedEventHandler()
        {
            updateVisibility();
        }

        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Republishes the stored flag when the control enters the visual tree. If
            // updateVisibility has not run yet, this announces the initial false.
            this._eventAggregator.GetEvent<SessionExternalDataPortalViewStateChangedEvent>().Publish(new SessionExternalDataPortalViewStateChangedEventArgs(this._anyUserInputSectionVisible));
        }

    }
}
