/*
 * Defines the enumerations shared across Linkup for connection mode, customer and staff state,
 * session and dialog kinds, web-chat widget settings, licensing and address classes. Many members
 * carry a Description attribute whose string is built from the enum and member names, and some
 * also carry EnumMember, which sets the text a DataContract serializer writes in place of the
 * member name. Enums without EnumMember serialize under their member names. Numeric values matter
 * wherever these are stored or cast, so changing an existing number changes the meaning of values
 * already saved.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melverix.Linkup.Infrastructure
{
    /// <summary>
    /// Tcp is 0 and Http is 1, so the default value of this type is Tcp.
    /// </summary>
    public enum EnumConnectMode
    {
        Tcp, Http
    }

    /// <summary>
    /// Unknow = 0 is also what an unset field holds, and it serializes as the text unknow, spelled
    /// as written.
    /// </summary>
    public enum EnumGender
    {
        [Description("EnumGender_Unknow")]
        [EnumMember(Value = "unknow")]
        Unknow = 0,
        [Description("EnumGender_Male")]
        [EnumMember(Value = "male")]
        Male = 1,
        [Description("EnumGender_Female")]
        [EnumMember(Value = "female")]
        Female = 2,
    };

    public enum EnumCustomerDeviceType
    {
        [EnumMember(Value = "unknow")]
        [Description("EnumCustomerDeviceType_Unknow")]
        Unknow = 0,
        [Description("EnumCustomerDeviceType_PC")]
        [EnumMember(Value = "pc")]
        PC = 1,
        [EnumMember(Value = "mobile")]
        [Description("EnumCustomerDeviceType_Mobile")]
        Mobile = 2,
    }

    /// <summary>
    /// No explicit values, so members number 0 to 3 in order; Talking is 3 here but 2 in
    /// EnumStaffOnlineStatus, so converting between the two by integer does not match by name.
    /// </summary>
    public enum EnumCustomerOnlineStatus
    {
        [EnumMember(Value = "unknow")]
        [Description("EnumCustomerOnlineStatus_Unknow")]
        Unknow,
        [EnumMember(Value = "idle")]
        [Description("EnumCustomerOnlineStatus_Idle")]
        Idle,
        [Description("EnumCustomerOnlineStatus_Waiting")]
        [EnumMember(Value = "waiting")]
        Waiting,
        [Description("EnumCustomerOnlineStatus_Talking")]
        [EnumMember(Value = "talking")]
        Talking,
    }

    /// <summary>
    /// No EnumMember attributes here, so serialization uses the member names All, OnlyPC,
    /// OnlyMobile and None.
    /// </summary>
    public enum EnumCustomerSideHistory
    {
        [Description("EnumCustomerSideHistory_All")]
        All = 0,
        [Description("EnumCustomerSideHistory_OnlyPC")]
        OnlyPC = 1,
        [Description("EnumCustomerSideHistory_OnlyMobile")]
        OnlyMobile = 2,
        [Description("EnumCustomerSideHistory_None")]
        None = 3,
    }

    public enum EnumMiniWebChatPosition
    {
        [Description("EnumMiniWebChatPosition_RightBottom")]
        RightBottom = 0,
        [Description("EnumMiniWebChatPosition_LeftBottom")]
        LeftBottom = 1,
    }

    public enum EnumMiniWebChatCollapsedStyle
    {
        [Description("EnumMiniWebChatCollapsedStyle_Bar")]
        Bar = 0,
        [Description("EnumMiniWebChatCollapsedStyle_Icon")]
        Icon = 1,
    }

    /// <summary>
    /// Values are implicit, 0 through 6 in declaration order, so inserting a member shifts every
    /// later one; WindowsPhone serializes as camel-case windowsPhone while every other member
    /// serializes in lowercase.
    /// </summary>
    public enum EnumOSType
    {
        [EnumMember(Value = "unknow")]
        [Description("EnumOSType_Unknow")]
        Unknow,
        [EnumMember(Value = "windows")]
        [Description("EnumOSType_Windows")]
        Windows,
        [EnumMember(Value = "macintosh")]
        [Description("EnumOSType_Macintosh")]
        Macintosh,
        [EnumMember(Value = "linux")]
        [Description("EnumOSType_Linux")]
        Linux,
        [EnumMember(Value = "ios")]
        [Description("EnumOSType_IOS")]
        IOS,
        [EnumMember(Value = "android")]
        [Description("EnumOSType_Android")]
        Android,
        [EnumMember(Value = "windowsPhone")]
        [Description("EnumOSType_WindowsPhone")]
        WindowsPhone
    }

    /// <summary>
    /// System and ExternalApi take 1 and 2 implicitly after None = 0.
    /// </summary>
    public enum EnumRobotMode
    {
        [Description("EnumRobotMode_None")]
        None = 0,
        [Description("EnumRobotMode_System")]
        System, 
        [Description("EnumRobotMode_ExternalApi")]
        ExternalApi,
    }

    /// <summary>
    /// Each member is a separate bit starting at 0x2, so start types can be combined:
    /// CustomerStarted | StaffDirectStart is 0x24 (36). No member has the value 0, so a default
    /// value has no name and prints as the number 0.
    /// </summary>
    [Flags]
    public enum EnumSessionStartType
    {
        [Description("EnumSessionStartType_Visit")]
        Visit = 0x2,
        [Description("EnumSessionStartType_CustomerStarted")]
        CustomerStarted = 0x4,
        [Description("EnumSessionStartType_CustomerStartedNoReception")]
        CustomerStartedNoReception = 0x8,
        [Description("EnumSessionStartType_CustomerStartedReject")]
        CustomerStartedReject = 0x10,
        [Description("EnumSessionStartType_StaffDirectStart")]
        StaffDirectStart = 0x20,
        [Description("EnumSessionStartType_StaffLeaveMessage")]
        StaffLeaveMessage = 0x40,
    }

    /// <summary>
    /// Despite Flags, the values are consecutive integers rather than bits: Transfering (3) has the
    /// bits of Visiting (1) and Normal (2), so HasFlag(Normal) is true for it, and Destroyed (5)
    /// tests true for Visiting and Waiting; use equality to tell states apart.
    /// </summary>
    [Flags]
    public enum EnumSessionStatus
    {
        Unknow = 0,
        /// <summary>
        /// 访问中，客户正在访问网站，并没有开始对话，机器人也没有开始主动对话
        /// </summary>
        Visiting = 1,
        /// <summary>
        /// 正常，表示机器人或者人类客服正常在会话中
        /// </summary>
        Normal = 2,
        /// <summary>
        /// 转接中，当前会话正在被转接到某个客服，在未接受转接前，都是此状态
        /// </summary>
        Transfering = 3,
        /// <summary>
        /// 等待，等待客服接受转接中
        /// </summary>
        Waiting = 4,
        /// <summary>
        /// 摧毁，当前会话已经结束，但还存在执行中的方法时的状态，例如转接被接受的瞬间
        /// </summary>
        Destroyed = 5,
    }

    public enum EnumSiteLoginAuthorization
    {
        AllStaff = 0,
        AppointedStaff = 1,
    }

    /// <summary>
    /// True = 1 and False = 0 follow the usual bool-to-int mapping, and the Description keys are
    /// the same ones EnumTrueFalseAndAll uses for True and False.
    /// </summary>
    public enum EnumTrueFalse
    {
        [Description("EnumTrueFalseAndAll_True")]
        True = 1,
        [Description("EnumTrueFalseAndAll_False")]
        False = 0,
    }

    /// <summary>
    /// Keeps the 0 and 1 values of EnumTrueFalse and adds All as a third value, 2.
    /// </summary>
    public enum EnumTrueFalseAndAll
    {
        [Description("EnumTrueFalseAndAll_All")]
        All = 2,
        [Description("EnumTrueFalseAndAll_True")]
        True = 1,
        [Description("EnumTrueFalseAndAll_False")]
        False = 0,
    }

    /// <summary>
    /// Values are explicit, and the set adds Busy and Leave but has no Waiting, unlike
    /// EnumCustomerOnlineStatus.
    /// </summary>
    public enum EnumStaffOnlineStatus
    {
        [EnumMember(Value = "unknow")]
        [Description("EnumStaffOnlineStatus_Unknow")]
        Unknow = 0,
        [EnumMember(Value = "idle")]
        [Description("EnumStaffOnlineStatus_Idle")]
        Idle = 1,
        [EnumMember(Value = "talking")]
        [Description("EnumStaffOnlineStatus_Talking")]
        Talking = 2,
        [EnumMember(Value = "busy")]
        [Description("EnumStaffOnlineStatus_Busy")]
        Busy = 3,
        [Description("EnumStaffOnlineStatus_Leave")]
        [EnumMember(Value = "leave")]
        Leave = 4,
    }

    /// <summary>
    /// Normal is 0, so HasFlag(EnumDialogType.Normal) is true for every value; test for a normal
    /// dialog with equality. The other members are single bits, so System | Image is 5.
    /// </summary>
    [Flags]
    public enum EnumDialogType
    {
        /// <summary>
        /// 普通对话，用户之间的对话类型
        /// </summary>
        Normal = 0x0,
        /// <summary>
        /// 系统对话，一些系统提示信息，如转接等，通过系统对话展示
        /// </summary>
        System = 0x1,
        /// <summary>
        /// 扩展信息，是以系统对话为基础，在传输的过程中，这里面内置了一些扩展信息，前端可能会将此对话改成更加丰富的形式展示
        /// </summary>
        Extensional = 0x2,
        /// <summary>
        /// 图片对话，内容为 DialogMessageContent_Image 的 JSON
        /// </summary>
        Image = 0x4,
        /// <summary>
        /// 文件对话，内容为 DialogMessageContent_File 的 JSON
        /// </summary>
        File = 0x8,
    }

    public enum ExtensionalDialogContentType
    {
        Unknow = 0,
        LeaveMessage = 1,
    }

    // 反馈触发时机，在会话结束时
    public enum EnumFeedbackWhenEndWebChat
    {
        // 不管什么情况下，都会弹出
        [Description("EnumFeedbackWhenEndWebChat_Always")]
        Always = 0,
        // 从不
        [Description("EnumFeedbackWhenEndWebChat_None")]
        None = 1,
    }

    /// <summary>
    /// Invalid = 0 is what an unset license field holds.
    /// </summary>
    public enum EnumLicenseMode
    {
        Invalid = 0,
        Free = 1,
        Vip = 2,
    }

    public enum EnumLoadingMode
    {
        [Description("EnumLoadingMode_Auto")]
        Auto = 0,
        [Description("EnumLoadingMode_Manual")]
        Manual = 1,
    }

    /// <summary>
    /// Same numbering as EnumWebChatAutoExpand: None 0, Always 1, OnlyStaffOnline 2.
    /// </summary>
    public enum EnumShowAutoGreetings
    {
        [Description("EnumShowAutoGreetings_None")]
        None = 0,
        [Description("EnumShowAutoGreetings_Always")]
        Always = 1,
        [Description("EnumShowAutoGreetings_OnlyStaffOnline")]
        OnlyStaffOnline = 2,
    }

    public enum EnumWebChatAutoExpand
    {
        [Description("EnumWebChatAutoExpand_None")]
        None = 0,
        [Description("EnumWebChatAutoExpand_Always")]
        Always = 1,
        [Description("EnumWebChatAutoExpand_OnlyStaffOnline")]
        OnlyStaffOnline = 2,
    }

    public enum EnumWebChatLogoAndTitleDisplayMode
    {
        [Description("EnumWebChatLogoAndTitleDisplayMode_OnlyLogo")]
        OnlyLogo = 0,
        [Description("EnumWebChatLogoAndTitleDisplayMode_OnlyTitle")]
        OnlyTitle = 1,
        [Description("EnumWebChatLogoAndTitleDisplayMode_All")]
        All = 2,
    }

    public enum EnumWebChatWindowOpenMode
    {
        [Description("EnumWebChatWindowOpenMode_NewWindow")]
        NewWindow = 0,
        [Description("EnumWebChatWindowOpenMode_NewPopupWindow")]
        NewPopupWindow = 1,
    }

    /// <summary>
    /// No attributes, so serialized and displayed forms are the member names, and Unknow = 0 is the
    /// default.
    /// </summary>
    public enum IPType
    {
        Unknow = 0,
        Localhost = 1,
        Innernet = 2,
        Internet = 3,
    }
}
