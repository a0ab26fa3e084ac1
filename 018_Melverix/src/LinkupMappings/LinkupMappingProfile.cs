/*
 * Registers the AutoMapper type maps that convert between the server's wire DTOs and the
 * client-side model objects. Most pairs run in two steps: an OutDto received from the server is
 * mapped into a model, and a separate registration maps that model into the matching InDto for
 * sending changes back. AutoMapper maps are one-way, so each direction needs its own call. Nearly
 * every map relies on AutoMapper's convention of copying same-named properties, so renaming a
 * property on one side leaves it unset unless configuration validation is run. Only the
 * SessionContext and DialogMessage maps carry explicit member rules.
 */
using AutoMapper;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Server.Models.Dto;
using System.Collections.Generic;
using Dictionary = Melverix.Linkup.Server.Models.Dictionary;
using DictionaryItem = Melverix.Linkup.Server.Models.DictionaryItem;
using Domain = Melverix.Linkup.Server.Models.Domain;
using Organization = Melverix.Linkup.Server.Models.Organization;

namespace LinkupMappings
{
    /// <summary>
    /// All maps live in this one profile and take effect only once the profile is added to a
    /// MapperConfiguration, where they are compiled together.
    /// </summary>
    class LinkupMappingProfile:Profile
    {
        /// <summary>
        /// Every registration happens in the constructor because AutoMapper reads a profile's maps
        /// from the instance when the profile is added to the configuration.
        /// </summary>
        public LinkupMappingProfile()
        {
            // The non-generic CreateMap(Type, Type) form registers the same convention-based map
            // as CreateMap<TSource, TDestination>, just written with typeof.
            CreateMap(typeof(LanguageValueItem), typeof(LanguageValueItemDto));
            CreateMap(typeof(LanguageSelectedItem), typeof(LanguageSimplifiedDto));

            //CustomerUILanguage
            CreateMap(typeof(CustomerUILanguageOutDto), typeof(CustomerUILanguage));

            //Domain
            CreateMap(typeof(DomainOutDto), typeof(Domain));

            //Site
            CreateMap(typeof(SiteOutDto), typeof(Site));
            // Settings types follow a round-trip pattern through the end of the Site block. The
            // OutDto-to-model line lets settings loaded from the server be edited locally, and the
            // model-to-InDto line after it converts the edited object for saving.
            CreateMap(typeof(SiteSettings_MiscOutDto), typeof(SiteSettings_Misc));
            CreateMap(typeof(SiteSettings_Misc), typeof(SiteSettings_MiscInDto));
            CreateMap(typeof(SiteSettings_WebChatMiscOutDto), typeof(SiteSettings_WebChatMisc));
            CreateMap(typeof(SiteSettings_WebChatMisc), typeof(SiteSettings_WebChatMiscInDto));
            CreateMap(typeof(SiteSettings_FakeCustomerWaitingQueueOutDto), typeof(SiteSettings_FakeCustomerWaitingQueue));
            CreateMap(typeof(SiteSettings_FakeCustomerWaitingQueue), typeof(SiteSettings_FakeCustomerWaitingQueueInDto));
            CreateMap(typeof(SiteSettings_TranslationOutDto), typeof(SiteSettings_Translation));
            CreateMap(typeof(SiteSettings_Translation), typeof(SiteSettings_TranslationInDto));
            CreateMap(typeof(SiteSettings_CustomerUILanguageOutDto), typeof(SiteSettings_CustomerUILanguage));
            CreateMap(typeof(SiteSettings_CustomerUILanguage), typeof(SiteSettings_CustomerUILanguageInDto));
            CreateMap(typeof(SiteSettings_CustomerFillInFieldBeforeStartOutDto), typeof(SiteSettings_CustomerFillInFieldBeforeStart));
            CreateMap(typeof(SiteSettings_CustomerFillInFieldBeforeStart), typeof(SiteSettings_CustomerFillInFieldBeforeStartInDto));
            CreateMap(typeof(SiteSettings_AutoGreetingsOutDto), typeof(SiteSettings_AutoGreetings));
            CreateMap(typeof(SiteSettings_AutoGreetings), typeof(SiteSettings_AutoGreetingsInDto));
            // Type names need not line up, because only property names drive the copy.
            // SiteSettings_WebChatStyleOutDto fills SiteSettings_WebChat, which is then sent back
            // as SiteSettings_WebChatStyleInDto.
            CreateMap(typeof(SiteSettings_WebChatStyleOutDto), typeof(SiteSettings_WebChat));
            CreateMap(typeof(SiteSettings_WebChat), typeof(SiteSettings_WebChatStyleInDto));
            CreateMap(typeof(SiteSettings_WebChatAdOutDto), typeof(SiteSettings_WebChatAd));
            CreateMap(typeof(SiteSettings_WebChatAd), typeof(SiteSettings_WebChatAdInDto));
            CreateMap(typeof(SiteSettings_MiniWebChatOutDto), typeof(SiteSettings_MiniWebChat));
            CreateMap(typeof(SiteSettings_MiniWebChat), typeof(SiteSettings_MiniWebChatInDto));
            CreateMap(typeof(SiteSettings_WebLeaveMessageOutDto), typeof(SiteSettings_WebLeaveMessage));
            CreateMap(typeof(SiteSettings_WebLeaveMessage), typeof(SiteSettings_WebLeaveMessageInDto));
            CreateMap(typeof(SiteSettings_WebChatOpeningGreetingsOutDto), typeof(SiteSettings_WebChatOpeningGreetings));
            CreateMap(typeof(SiteSettings_WebChatOpeningGreetings), typeof(SiteSettings_WebChatOpeningGreetingsInDto));
            CreateMap(typeof(SiteSettings_MobileAutoGreetingsOutDto), typeof(SiteSettings_MobileAutoGreetings));
            CreateMap(typeof(SiteSettings_MobileAutoGreetings), typeof(SiteSettings_MobileAutoGreetingsInDto));
            CreateMap(typeof(SiteSettings_MobileWebChatStyleOutDto), typeof(SiteSettings_MobileWebChatStyle));
            CreateMap(typeof(SiteSettings_MobileWebChatStyle), typeof(SiteSettings_MobileWebChatStyleInDto));
            CreateMap(typeof(SiteSettings_MobileWebLeaveMessageOutDto), typeof(SiteSettings_MobileWebLeaveMessage));
            CreateMap(typeof(SiteSettings_MobileWebLeaveMessage), typeof(SiteSettings_MobileWebLeaveMessageInDto));
            CreateMap(typeof(SiteSettings_MobileWebChatOpeningGreetingsOutDto), typeof(SiteSettings_MobileWebChatOpeningGreetings));
            CreateMap(typeof(SiteSettings_MobileWebChatOpeningGreetings), typeof(SiteSettings_MobileWebChatOpeningGreetingsInDto));
            CreateMap(typeof(SiteSettings_MobileMiniWebChatOutDto), typeof(SiteSettings_MobileMiniWebChat));
            CreateMap(typeof(SiteSettings_MobileMiniWebChat), typeof(SiteSettings_MobileMiniWebChatInDto));
            CreateMap(typeof(SiteSettings_LeaveMessageContentTemplateOutDto), typeof(SiteSettings_LeaveMessageContentTemplate));
            CreateMap(typeof(SiteSettings_LeaveMessageContentTemplate), typeof(SiteSettings_LeaveMessageContentTemplateInDto));
            CreateMap(typeof(SiteSettings_WebPagePlugInOutDto), typeof(SiteSettings_WebPagePlugIn));
            CreateMap(typeof(SiteSettings_WebPagePlugIn), typeof(SiteSettings_WebPagePlugInInDto));

            //Dictionary
            CreateMap(typeof(DictionaryOutDto), typeof(Dictionary));
            // Two source types target Dictionary, and AutoMapper chooses the map from the source
            // and destination pair at call time. If this DTO holds a collection of
            // DictionaryItemOutDto and the model holds DictionaryItem, each element goes through
            // the next map.
            CreateMap(typeof(DictionaryWithItemOutDto), typeof(Dictionary));
            CreateMap(typeof(DictionaryItemOutDto), typeof(DictionaryItem));

            //Organization
            CreateMap(typeof(OrganizationOutDto), typeof(Organization));

            //Role
            CreateMap(typeof(RoleOutDto), typeof(Role));
            // Role accepts a full and a base-info source. With the slimmer source, Role members
            // that have no matching property keep the values the new Role starts with.
            CreateMap(typeof(RoleBaseInfoOutDto), typeof(Role));
            CreateMap(typeof(RoleAuthorizationDto), typeof(RoleAuthorization));

            //CustomerWebpageVisitationTrack
            CreateMap(typeof(CustomerWebpageVisitationTrackOutDto), typeof(CustomerWebpageVisitationTrack));

            //SessionContext
            CreateMap(typeof(DialogMessageInSessionContextDto), typeof(DialogMessage));
            // StaffContextList is excluded from the copy. After mapping, it holds whatever the
            // destination SessionContext already had, so callers must fill it separately.
            CreateMap<SessionContextDto, SessionContext>().ForMember(dest => dest.StaffContextList,
                                                   mo => mo.Ignore());

            // The display DTO flattens the sender's names out of nested contexts. Each conditional
            // returns null instead of reading through a missing context. For example, a
            // customer-sent message with StaffContext null and CustomerContext set gives null
            // StaffName and StaffNickName, while CustomerName is copied from
            // CustomerContext.Customer.Name.
            CreateMap<DialogMessage, DialogMessageShowDto>()
                 .ForMember(dest => dest.StaffName,
                            map => map.MapFrom(src => src.StaffContext != null ? src.StaffContext.Staff.Name : null))
                  .ForMember(dest => dest.StaffNickName,
                            map => map.MapFrom(src => src.StaffContext != null ? src.StaffContext.Staff.NickName : null))
                   .ForMember(dest => dest.CustomerName,
                            map => map.MapFrom(src => src.CustomerContext != null ? src.CustomerContext.Customer.Name : null));

            // Unlike the map above, this one has no member rules, so DialogMessageShowDto receives
            // only the properties whose names match DialogMessageOutDto.
            CreateMap(typeof(DialogMessageOutDto), typeof(DialogMessageShowDto));

            //StaffContext
            CreateMap(typeof(StaffContextDto), typeof(StaffContext));
            // Staff is built from three DTO shapes here and on the next lines. Members absent from
            // the narrower shapes stay at the destination's starting values.
            CreateMap(typeof(StaffOutDto), typeof(Staff));
            CreateMap(typeof(StaffInListDto), typeof(Staff));
            CreateMap(typeof(StaffSettings_OperationOutDto), typeof(StaffSettings_Operation));
            CreateMap(typeof(StaffSimplifiedOutDto), typeof(Staff));

            //SkillGroup
            CreateMap(typeof(SkillGroup), typeof(SkillGroupInDto));
            CreateMap(typeof(SkillGroupOutDto), typeof(SkillGroup));
            CreateMap(typeof(SkillGroupAndStaffOutDto), typeof(SkillGroupAndStaff));
            CreateMap(typeof(SkillGroupStaffDto), typeof(SkillGroupStaff));

            // Skill group settings use the same round trip as the site settings: a model-to-InDto
            // map for saving and an OutDto-to-model map for loading.
            CreateMap(typeof(SkillGroupSettings), typeof(SkillGroupSettingsInDto));
            CreateMap(typeof(SkillGroupSettingsOutDto), typeof(SkillGroupSettings));

            //QuicklyReply
            CreateMap(typeof(QuicklyReplyCategory), typeof(QuicklyReplyCategoryInDto));
            // Quick-reply categories and items each get a load map from the OutDto and a save map
            // to the InDto.
            CreateMap(typeof(QuicklyReplyCategoryOutDto), typeof(QuicklyReplyCategory));

            CreateMap(typeof(QuicklyReplyItem), typeof(QuicklyReplyItemInDto));
            CreateMap(typeof(QuicklyReplyItemOutDto), typeof(QuicklyReplyItem));
            CreateMap(typeof(QuicklyReplyCategoryAndItemOutDto), typeof(QuicklyReplyCategoryAndItem));

            // The export maps take models, not DTOs, as their sources. If the export category
            // holds QuicklyReplyItemForExport elements built from QuicklyReplyItem, the next map
            // converts each element.
            CreateMap(typeof(QuicklyReplyCategoryAndItem), typeof(QuicklyReplyCategoryAndItemForExport));
            CreateMap(typeof(QuicklyReplyItem), typeof(QuicklyReplyItemForExport));

            //Favourite file
            CreateMap(typeof(FavouriteFile), typeof(FavouriteFileInDto));
            // Favourite files are loaded from FavouriteFileOutDto and sent back through the
            // FavouriteFile-to-InDto map above.
            CreateMap(typeof(FavouriteFileOutDto), typeof(FavouriteFile));

            //Customer
            CreateMap(typeof(CustomerCategoryOutDto), typeof(CustomerCategory));

            CreateMap(typeof(CustomerImportentLevelOutDto), typeof(CustomerImportentLevel));

            // Customer can be filled from either the full or the simplified DTO. Members the
            // simplified source lacks keep the destination's starting values.
            CreateMap(typeof(CustomerOutDto), typeof(Customer));
            CreateMap(typeof(CustomerSimplifiedOutDto), typeof(Customer));

            CreateMap(typeof(CustomerCategoryOutDto), typeof(CustomerCategory));
            CreateMap(typeof(CustomerImportentLevelOutDto), typeof(CustomerImportentLevel));

            // The DialogMessage display map above reads CustomerContext.Customer.Name from objects
            // of the type produced here.
            CreateMap(typeof(CustomerContextDto), typeof(CustomerContext));

            //Staff
            CreateMap(typeof(StaffPersonalSettings_RemindOutDto), typeof(StaffPersonalSettings_Remind));
            // Each staff personal-settings group pairs a load map from its OutDto with a save map
            // to its InDto, as the site settings do.
            CreateMap(typeof(StaffPersonalSettings_Remind), typeof(StaffPersonalSettings_RemindInDto));

            CreateMap(typeof(StaffPersonalSettings_WebChatOpeningGreetingsOutDto), typeof(StaffPersonalSettings_WebChatOpeningGreetings));
            CreateMap(typeof(StaffPersonalSettings_WebChatOpeningGreetings), typeof(StaffPersonalSettings_WebChatOpeningGreetingsInDto));

            CreateMap(typeof(StaffPersonalSettings_MobileWebChatOpeningGreetingsOutDto), typeof(StaffPersonalSettings_MobileWebChatOpeningGreetings));
            CreateMap(typeof(StaffPersonalSettings_MobileWebChatOpeningGreetings), typeof(StaffPersonalSettings_MobileWebChatOpeningGreetingsInDto));

            //Robot
            CreateMap(typeof(RobotItemAndChildrenOutDto), typeof(RobotItemAndChildren));
            // If RobotItemAndChildren exposes RobotItem members filled from RobotItemOutDto,
            // AutoMapper uses this map for them.
            CreateMap(typeof(RobotItemOutDto), typeof(RobotItem));
            CreateMap(typeof(RobotItem), typeof(RobotItemInDto));

            // Robot settings and their external API settings each follow the load and save round
            // trip.
            CreateMap(typeof(RobotSettingsOutDto), typeof(RobotSettings));
            CreateMap(typeof(RobotSettings), typeof(RobotSettingsInDto));
            CreateMap(typeof(RobotExternalApiSettingsOutDto), typeof(RobotExternalApiSettings));
            CreateMap(typeof(RobotExternalApiSettings), typeof(RobotExternalApiSettingsInDto));


            //留言
            CreateMap(typeof(LeaveMessageOutDto), typeof(LeaveMessage));
        }
    }
}
