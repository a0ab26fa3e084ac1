/*
 * Keeps a cached copy of the staff member's remind settings, filled by an API call and replaced
 * whenever a remind-updated event is published, and opens the personal settings view's setup page
 * when a matching function command arrives.
 */
using System;
using System.Windows;
using AutoMapper;
using Prism.Events;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Client.Modules.StaffPersonalSettings;
using Melverix.Linkup.Server.Models.Dto;

namespace Linkup.Client.StaffPersonalSettings
{
    internal class StaffPersonalSettingsService : IStaffPersonalSettingsService
    {
        /// <summary>
        /// Stays null until LoadRemindSettings succeeds or an update event arrives.
        /// </summary>
        public StaffPersonalSettings_Remind StaffPersonalSettings_Remind { get; private set; }

        private readonly ApiUnity ApiUnity = ApiUnity.Instance;
        private readonly IMapper Mapper = ServiceUnity.Mapper;
        private readonly IEventAggregator EventAggregator = ServiceUnity.EventAggregator;

        public StaffPersonalSettingsService()
        {
            Init();
        }

        private void Init()
        {
            // Runs on a background thread, so the property can change while the UI thread reads
            // it.
            EventAggregator.GetEvent<StaffPersonalSettings_RemindUpdatedEvent>()
                .Subscribe(OnRemindUpdated, ThreadOption.BackgroundThread);

            EventAggregator.GetEvent<FunctionCommandEvent>()
                .Subscribe((e) =>
                {
                    // Only the function named by Strings.Messages.T5uxKkvAJm(2308) opens the view,
                    // and its arguments go to the setup page.
                    if (e.Function == Strings.Messages.T5uxKkvAJm(2308))
                    {
                        StaffPersonalSettingsView.ShowInstance().ShowSetupPage(e.Args);
                    }
                }, ThreadOption.UIThread);
        }

        public void LoadRemindSettings()
        {
            ApiRequestResult<StaffPersonalSettings_RemindOutDto> result = ApiUnity.StaffPersonalSettings.GetStaffPersonalSettings_Remind();
            // A failed request leaves the previous settings in place.
            if (result.Successful)
            {
                StaffPersonalSettings_Remind = Mapper.Map<StaffPersonalSettings_Remind>(result.NormalResult.Data);
            }
        }

        private void OnRemindUpdated(StaffPersonalSettings_RemindUpdatedEventArgs e)
        {
            StaffPersonalSettings_Remind = e.StaffPersonalSettings_Remind;
        }

    }
}
