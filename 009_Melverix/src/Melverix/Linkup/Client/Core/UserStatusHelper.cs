/*
 * Keeps two shared lists of status choices, each entry pairing a localized label with an
 * EnumStaffOnlineStatus value. A lazily created single instance fills both lists once, on first
 * access to Instance, so the labels reflect CommonLanguage.Current at that moment. The staff list
 * offers Idle, Busy and Leave; the common list adds Talking.
 */
using Melverix.Linkup.Infrastructure;
using System.Collections.Generic;
using Melverix.Linkup.Languages;

namespace Melverix.Linkup.Client.Core
{
    public class UserStatusHelper
    {

        /// <summary>
        /// Returned by reference, so callers can alter the shared list.
        /// </summary>
        List<UserStatusBinding> oCommonStatusList = new List<UserStatusBinding>();
        public List<UserStatusBinding> CommonStatus
        {
            get
            {
                return oCommonStatusList;
            }
        }

        List<UserStatusBinding> oStaffStatusList = new List<UserStatusBinding>();
        public List<UserStatusBinding> StaffStatus
        {
            get
            {
                return oStaffStatusList;
            }
        }

        static UserStatusHelper instance;
        public static UserStatusHelper Instance
        {
            get
            {
                // Created on first access; later calls return the same object.
                if (instance == null)
                {
                    instance = new UserStatusHelper();
                }
                return instance;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain the helper.
        /// </summary>
        UserStatusHelper()
        {
            oStaffStatusList.Add(new UserStatusBinding(CommonLanguage.Current.EnumStaffOnlineStatus_Idle, EnumStaffOnlineStatus.Idle));
            oStaffStatusList.Add(new UserStatusBinding(CommonLanguage.Current.EnumStaffOnlineStatus_Busy, EnumStaffOnlineStatus.Busy));
            oStaffStatusList.Add(new UserStatusBinding(CommonLanguage.Current.EnumStaffOnlineStatus_Leave, EnumStaffOnlineStatus.Leave));

            oCommonStatusList.Add(new UserStatusBinding(CommonLanguage.Current.EnumStaffOnlineStatus_Idle, EnumStaffOnlineStatus.Idle));
            oCommonStatusList.Add(new UserStatusBinding(CommonLanguage.Current.EnumStaffOnlineStatus_Busy, EnumStaffOnlineStatus.Busy));
            oCommonStatusList.Add(new UserStatusBinding(CommonLanguage.Current.EnumStaffOnlineStatus_Leave, EnumStaffOnlineStatus.Leave));
            oCommonStatusList.Add(new UserStatusBinding(CommonLanguage.Current.EnumStaffOnlineStatus_Talking, EnumStaffOnlineStatus.Talking));
        }
    }

    /// <summary>
    /// Binding item pairing a display name with its status value; both are fixed at construction.
    /// </summary>
    public class UserStatusBinding
    {
        public string Name { get; private set; }
        public EnumStaffOnlineStatus Status { get; private set; }

        public UserStatusBinding(string name, EnumStaffOnlineStatus status)
        {
            Name = name;
            Status = status;
        }
    }
}
