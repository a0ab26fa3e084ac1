/*
 * Wraps a set of remote calls as typed C# methods grouped by feature, each inheriting from
 * ApiBase. Every method follows the same steps: it builds an ApiRequestArgs from a string looked
 * up by numeric key, attaches its input, and hands the args to ApiRequestService.Request. Input is
 * attached in one of three ways: as one whole object on Parameter, as Guid strings on
 * UriParameter, or not at all. Methods that expect a payload call Request<T> with the response
 * type, and the rest call the non-generic Request. None of the classes declares fields, so
 * instances hold no state of their own, and this code requires no particular call order.
 */
namespace Melverix.Linkup.Client.Core
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Both methods send their argument object as the request body and read a typed result. Their
    /// argument and result types come from two different contract namespaces, ApiContract and
    /// SocketContract, so the two calls share no response shape.
    /// </summary>
    public class StaffHttpSessionApi : ApiBase
    {
        /// <summary>
        /// The body is empty, so constructing any wrapper in this document only runs ApiBase's
        /// parameterless constructor through the implicit base call.
        /// </summary>
        public StaffHttpSessionApi()
        {
        }

        public ApiRequestResult<Melverix.Linkup.ApiContract.HttpSessionConnectResult> Connect(Melverix.Linkup.ApiContract.HttpSessionConnectArgs args)
        {
            // The looked-up string goes to the ApiRequestArgs constructor. Every method in this
            // document passes a different key here, so changing one key affects only that wrapper.
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2220));
            // The whole argument object is attached as Parameter rather than split into URI
            // values. Every method here whose input is a contract, DTO or list object uses this
            // pattern.
            apiRequestArgs.Parameter = args;

            // Request<T> is given the expected response type, so the caller receives
            // ApiRequestResult<T> without casting. Methods that expect no payload use the
            // non-generic Request instead.
            return ApiRequestService.Request<Melverix.Linkup.ApiContract.HttpSessionConnectResult>(apiRequestArgs);
        }

        public ApiRequestResult<Melverix.Linkup.SocketContract.HttpSessionPostMessageResult> PostMessage(Melverix.Linkup.SocketContract.HttpSessionPostMessageArgs args)
        {
            // Same body-and-typed-result steps as Connect, but both the argument and the result
            // are SocketContract types.
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2272));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.SocketContract.HttpSessionPostMessageResult>(apiRequestArgs);
        }
    }

    /// <summary>
    /// This class has a single translation call. SessionApi.TranslateDialogMessage uses its own key
    /// and its own argument and result types, so the two translation requests are independent of
    /// each other.
    /// </summary>
    public class TranslationApi : ApiBase
    {
        public TranslationApi()
        {
        }

        public ApiRequestResult<Melverix.Linkup.ApiContract.TranslateResult> Translate(Melverix.Linkup.ApiContract.TranslateArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2332));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.TranslateResult>(apiRequestArgs);
        }
    }

    /// <summary>
    /// Covers single-record, list and settings calls. Reads and removals identify the record by a
    /// Guid in the URI. Create and Update both send the same SkillGroupInDto type in the body and
    /// differ only in lookup key and result type.
    /// </summary>
    public class SkillGroupApi : ApiBase
    {
        public SkillGroupApi()
        {
        }

        public ApiRequestResult<Melverix.Linkup.Server.Models.Dto.SkillGroupOutDto> GetSkillGroup(Guid id)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2378));
            // The Guid is turned into a string with the default ToString format, which gives 32
            // hex digits in hyphenated groups of 8-4-4-4-12. Key 324 is the URI parameter name
            // used by every single-id call in this document.
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(324), id.ToString());

            return ApiRequestService.Request<Melverix.Linkup.Server.Models.Dto.SkillGroupOutDto>(apiRequestArgs);
        }

        public ApiRequestResult<Guid> CreateSkillGroup(Melverix.Linkup.Server.Models.Dto.SkillGroupInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2430));
            apiRequestArgs.Parameter = args;

            // The response is read as a Guid. The record-creating calls for robot items,
            // quick-reply categories and quick replies read their responses the same way.
            return ApiRequestService.Request<Guid>(apiRequestArgs);
        }

        public ApiRequestResult UpdateSkillGroup(Melverix.Linkup.Server.Models.Dto.SkillGroupInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2488));
            apiRequestArgs.Parameter = args;

            // Because the non-generic Request is used, the caller gets only the ApiRequestResult
            // with no typed payload. The update and exchange calls and most removals share this
            // shape; RemoveDialogMessage is the exception and reads a typed result.
            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult RemoveSkillGroup(Guid id)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2546));
            // Builds the same URI parameter under key 324 as GetSkillGroup, so the two requests
            // differ only in the looked-up string passed to ApiRequestArgs.
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(324), id.ToString());

            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// GetListDataArgs is the common argument type for list queries across these classes.
        /// GetListDataResult wraps the items, typed here as SkillGroupOutDto.
        /// </summary>
        public ApiRequestResult<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.SkillGroupOutDto>> GetSkillGroupList(Melverix.Linkup.ApiContract.GetListDataArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2604));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.SkillGroupOutDto>>(apiRequestArgs);
        }

        /// <summary>
        /// No input is taken, so neither Parameter nor UriParameter is set and the request carries
        /// only the looked-up string. Unlike GetSkillGroupList, the response is a bare List instead
        /// of a GetListDataResult wrapper.
        /// </summary>
        public ApiRequestResult<List<Melverix.Linkup.Server.Models.Dto.SkillGroupOutDto>> GetAllSkillGroupList()
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2664));

            return ApiRequestService.Request<List<Melverix.Linkup.Server.Models.Dto.SkillGroupOutDto>>(apiRequestArgs);
        }

        /// <summary>
        /// Also sends no input and reads a bare List, but its items are the combined
        /// group-and-staff DTO instead of SkillGroupOutDto.
        /// </summary>
        public ApiRequestResult<List<Melverix.Linkup.Server.Models.Dto.SkillGroupAndStaffOutDto>> GetAllSkillGroupAndStaffList()
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2730));

            return ApiRequestService.Request<List<Melverix.Linkup.Server.Models.Dto.SkillGroupAndStaffOutDto>>(apiRequestArgs);
        }

        /// <summary>
        /// The staff list travels inside AddStaffListToSkillGroupArgs in the body. The single
        /// removal below passes both of its ids in the URI instead.
        /// </summary>
        public ApiRequestResult AddStaffListToSkillGroup(Melverix.Linkup.ApiContract.AddStaffListToSkillGroupArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2812));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Sends two URI values under keys 2962 and 2990, which are distinct from key 324. Both
        /// parameters are Guids, so the compiler cannot catch swapped arguments, and a swap sends
        /// each value under the other key.
        /// </summary>
        public ApiRequestResult RemoveStaffFormSkillGroup(Guid skillGroupId, Guid staffId)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(2886));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(2962), skillGroupId.ToString());
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(2990), staffId.ToString());

            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Uses the same list argument type as GetSkillGroupList, but a different key and item
        /// type. The method has no id parameter, so any choice of group can only travel inside
        /// args.
        /// </summary>
        public ApiRequestResult<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.StaffSimplifiedOutDto>> GetSkillGroupStaffList(Melverix.Linkup.ApiContract.GetListDataArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3008));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.StaffSimplifiedOutDto>>(apiRequestArgs);
        }

        /// <summary>
        /// The settings read takes no input. UpdateSkillGroupSettings writes a separate In DTO
        /// type, so the shape that is read and the shape that is written are distinct types.
        /// </summary>
        public ApiRequestResult<Melverix.Linkup.Server.Models.Dto.SkillGroupSettingsOutDto> GetSkillGroupSettings()
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3078));

            return ApiRequestService.Request<Melverix.Linkup.Server.Models.Dto.SkillGroupSettingsOutDto>(apiRequestArgs);
        }

        public ApiRequestResult UpdateSkillGroupSettings(Melverix.Linkup.Server.Models.Dto.SkillGroupSettingsInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3146));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }
    }

    /// <summary>
    /// Follows the same record, list and settings pattern as SkillGroupApi, and adds reordering, a
    /// tree read and a second settings pair. The two settings pairs use separate keys and DTO types
    /// and do not touch each other.
    /// </summary>
    public class RobotApi : ApiBase
    {
        public RobotApi()
        {
        }

        public ApiRequestResult<Melverix.Linkup.Server.Models.Dto.RobotItemOutDto> GetRobotItem(Guid id)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3220));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(324), id.ToString());

            return ApiRequestService.Request<Melverix.Linkup.Server.Models.Dto.RobotItemOutDto>(apiRequestArgs);
        }

        public ApiRequestResult<Guid> CreateRobotItem(Melverix.Linkup.Server.Models.Dto.RobotItemInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3260));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Guid>(apiRequestArgs);
        }

        public ApiRequestResult UpdateRobotItem(Melverix.Linkup.Server.Models.Dto.RobotItemInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3306));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult RemoveRobotItem(Guid id)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3352));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(324), id.ToString());

            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Keys 3440 and 3450 carry the two ids, and both exchange calls in QuicklyReplyApi reuse
        /// them. id1 always goes under 3440 and id2 under 3450.
        /// </summary>
        public ApiRequestResult ExchangeOrder(Guid id1, Guid id2)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3398));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(3440), id1.ToString());
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(3450), id2.ToString());

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.RobotItemOutDto>> GetRobotItemList(Melverix.Linkup.ApiContract.GetListDataArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3460));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.RobotItemOutDto>>(apiRequestArgs);
        }

        /// <summary>
        /// Unlike the list calls, the tree read takes its own GetRobotItemTreeArgs and returns a
        /// bare List of RobotItemAndChildrenOutDto, with no GetListDataResult wrapper.
        /// </summary>
        public ApiRequestResult<List<Melverix.Linkup.Server.Models.Dto.RobotItemAndChildrenOutDto>> GetRobotItemTree(Melverix.Linkup.ApiContract.GetRobotItemTreeArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3508));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<List<Melverix.Linkup.Server.Models.Dto.RobotItemAndChildrenOutDto>>(apiRequestArgs);
        }

        public ApiRequestResult<Melverix.Linkup.Server.Models.Dto.RobotSettingsOutDto> GetSettings()
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3556));

            return ApiRequestService.Request<Melverix.Linkup.Server.Models.Dto.RobotSettingsOutDto>(apiRequestArgs);
        }

        public ApiRequestResult UpdateSettings(Melverix.Linkup.Server.Models.Dto.RobotSettingsInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3594));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// External API settings are read and written through their own key pair and DTO types,
        /// separate from GetSettings and UpdateSettings above.
        /// </summary>
        public ApiRequestResult<Melverix.Linkup.Server.Models.Dto.RobotExternalApiSettingsOutDto> GetExternalApiSettings()
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3638));

            return ApiRequestService.Request<Melverix.Linkup.Server.Models.Dto.RobotExternalApiSettingsOutDto>(apiRequestArgs);
        }

        public ApiRequestResult UpdateExternalApiSettings(Melverix.Linkup.Server.Models.Dto.RobotExternalApiSettingsInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3698));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }
    }

    /// <summary>
    /// Wraps two levels, categories and items, each with get, create, update, remove, reorder and
    /// list calls, plus a combined list and a bulk import. The two levels use separate keys and DTO
    /// types throughout.
    /// </summary>
    public class QuicklyReplyApi : ApiBase
    {
        public QuicklyReplyApi()
        {
        }

        /// <summary>
        /// Each result item is a QuicklyReplyCategoryAndItemOutDto, so categories and items come
        /// back together in one list response.
        /// </summary>
        public ApiRequestResult<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.QuicklyReplyCategoryAndItemOutDto>> GetQuicklyReplyCategoryAndItemList(Melverix.Linkup.ApiContract.GetListDataArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3764));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.QuicklyReplyCategoryAndItemOutDto>>(apiRequestArgs);
        }

        /// <summary>
        /// The List itself becomes the body, not a wrapping args object. Its element type is
        /// QuicklyReplyCategoryAndItemForExport, so import sends data in the export shape. The list
        /// is passed on as given, with no null or empty check in this method.
        /// </summary>
        public ApiRequestResult Import(List<Melverix.Linkup.ApiContract.QuicklyReplyCategoryAndItemForExport> list)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3862));
            apiRequestArgs.Parameter = list;

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult<Melverix.Linkup.Server.Models.Dto.QuicklyReplyCategoryOutDto> GetQuicklyReplyCategory(Guid id)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3904));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(324), id.ToString());

            return ApiRequestService.Request<Melverix.Linkup.Server.Models.Dto.QuicklyReplyCategoryOutDto>(apiRequestArgs);
        }

        public ApiRequestResult<Guid> CreateQuicklyReplyCategory(Melverix.Linkup.Server.Models.Dto.QuicklyReplyCategoryInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(3980));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Guid>(apiRequestArgs);
        }

        public ApiRequestResult UpdateQuicklyReplyCategory(Melverix.Linkup.Server.Models.Dto.QuicklyReplyCategoryInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4062));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult RemoveQuicklyReplyCategory(Guid id)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4144));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(324), id.ToString());

            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Uses the same two-key layout as RobotApi.ExchangeOrder; only the looked-up string
        /// differs.
        /// </summary>
        public ApiRequestResult ExchangeQuicklyReplyCategoryOrder(Guid id1, Guid id2)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4226));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(3440), id1.ToString());
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(3450), id2.ToString());

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.QuicklyReplyCategoryOutDto>> GetQuicklyReplyCategoryList(Melverix.Linkup.ApiContract.GetListDataArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4322));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.QuicklyReplyCategoryOutDto>>(apiRequestArgs);
        }

        public ApiRequestResult<Melverix.Linkup.Server.Models.Dto.QuicklyReplyItemOutDto> GetQuicklyReply(Guid id)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4406));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(324), id.ToString());

            return ApiRequestService.Request<Melverix.Linkup.Server.Models.Dto.QuicklyReplyItemOutDto>(apiRequestArgs);
        }

        public ApiRequestResult<Guid> CreateQuicklyReply(Melverix.Linkup.Server.Models.Dto.QuicklyReplyItemInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4466));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Guid>(apiRequestArgs);
        }

        public ApiRequestResult UpdateQuicklyReply(Melverix.Linkup.Server.Models.Dto.QuicklyReplyItemInDto args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4532));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult RemoveQuicklyReply(Guid id)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4598));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(324), id.ToString());

            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Uses the same keys as the category reorder. Nothing in this request tells item ids from
        /// category ids except the looked-up string.
        /// </summary>
        public ApiRequestResult ExchangeQuicklyReplyOrder(Guid id1, Guid id2)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4664));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(3440), id1.ToString());
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(3450), id2.ToString());

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.QuicklyReplyItemOutDto>> GetQuicklyReplyList(Melverix.Linkup.ApiContract.GetListDataArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4744));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.QuicklyReplyItemOutDto>>(apiRequestArgs);
        }
    }

    /// <summary>
    /// Mixes session calls and dialog-message calls. Most send an args object in the body, while
    /// RemoveSession and GetDialogMessage send a single id under key 324.
    /// </summary>
    public class SessionApi : ApiBase
    {
        public SessionApi()
        {
        }

        /// <summary>
        /// Reads back a SessionAndDialogMessageOutDto, not the Guid that the record-creating calls
        /// in SkillGroupApi, RobotApi and QuicklyReplyApi read.
        /// </summary>
        public ApiRequestResult<Melverix.Linkup.Server.Models.Dto.SessionAndDialogMessageOutDto> CreateStaffLeaveMessageSession(Melverix.Linkup.ApiContract.CreateStaffLeaveMessageSessionArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4812));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.Server.Models.Dto.SessionAndDialogMessageOutDto>(apiRequestArgs);
        }

        public ApiRequestResult<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.SessionOutDto>> GetSessionList(Melverix.Linkup.ApiContract.GetListDataArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4892));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.SessionOutDto>>(apiRequestArgs);
        }

        public ApiRequestResult RemoveSession(Guid id)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4940));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(324), id.ToString());

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult<Melverix.Linkup.Server.Models.Dto.DialogMessageOutDto> GetDialogMessage(Guid id)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(4986));
            apiRequestArgs.UriParameter.Add(Resources2.StringLookup.Get(324), id.ToString());

            return ApiRequestService.Request<Melverix.Linkup.Server.Models.Dto.DialogMessageOutDto>(apiRequestArgs);
        }

        /// <summary>
        /// Unlike RemoveSession, this removal takes its input as a body object and reads a typed
        /// RemoveDialogMessageResult.
        /// </summary>
        public ApiRequestResult<Melverix.Linkup.ApiContract.RemoveDialogMessageResult> RemoveDialogMessage(Melverix.Linkup.ApiContract.RemoveDialogMessageArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5038));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.RemoveDialogMessageResult>(apiRequestArgs);
        }

        public ApiRequestResult<Melverix.Linkup.ApiContract.TranslateDialogMessageResult> TranslateDialogMessage(Melverix.Linkup.ApiContract.TranslateDialogMessageArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5096));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.TranslateDialogMessageResult>(apiRequestArgs);
        }

        /// <summary>
        /// Reads no typed result. TranslateDialogMessage above writes through a separate key, so
        /// the translate and clear steps are two independent requests.
        /// </summary>
        public ApiRequestResult ClearDialogMessageTranslatedContent(Melverix.Linkup.ApiContract.ClearDialogMessageTranslatedContentArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5160));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Both message-list calls share GetListDataArgs but differ in item type:
        /// DialogMessageOutDto here, and SessionAndDialogMessageOutDto in
        /// GetSessionAndDialogMessageList.
        /// </summary>
        public ApiRequestResult<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.DialogMessageOutDto>> GetDialogMessageListByCustomer(Melverix.Linkup.ApiContract.GetListDataArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5250));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.DialogMessageOutDto>>(apiRequestArgs);
        }

        public ApiRequestResult<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.SessionAndDialogMessageOutDto>> GetSessionAndDialogMessageList(Melverix.Linkup.ApiContract.GetListDataArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5330));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<Melverix.Linkup.ApiContract.GetListDataResult<Melverix.Linkup.Server.Models.Dto.SessionAndDialogMessageOutDto>>(apiRequestArgs);
        }
    }

    /// <summary>
    /// Every call except GetSessionContextList sends one args object in the body. The accept,
    /// reject, exit and transfer calls read no typed payload, while the three reads return bare
    /// Lists.
    /// </summary>
    public class SessionContextApi : ApiBase
    {
        public SessionContextApi()
        {
        }

        public ApiRequestResult<List<Melverix.Linkup.ApiContract.SessionContextDto>> GetSessionContextList()
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5410));

            return ApiRequestService.Request<List<Melverix.Linkup.ApiContract.SessionContextDto>>(apiRequestArgs);
        }

        public ApiRequestResult<List<Melverix.Linkup.ApiContract.DialogMessageInSessionContextDto>> GetDialogMessageList(Melverix.Linkup.ApiContract.GetDialogMessageListArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5486));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<List<Melverix.Linkup.ApiContract.DialogMessageInSessionContextDto>>(apiRequestArgs);
        }

        public ApiRequestResult<List<Melverix.Linkup.Server.Models.Dto.CustomerWebpageVisitationTrackOutDto>> GetCustomerWebpageVisitationTrackListList(Melverix.Linkup.ApiContract.GetCustomerWebpageVisitationTrackListListArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5560));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request<List<Melverix.Linkup.Server.Models.Dto.CustomerWebpageVisitationTrackOutDto>>(apiRequestArgs);
        }

        public ApiRequestResult DirectDialog(Melverix.Linkup.ApiContract.DirectDialogArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5676));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Accept and reject each use their own key and args type, so each answer to a waiting
        /// session is a separate request.
        /// </summary>
        public ApiRequestResult AcceptWaitingSession(Melverix.Linkup.ApiContract.AcceptWaitingSessionArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5734));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult RejectWaitingSession(Melverix.Linkup.ApiContract.RejectWaitingSessionArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5808));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult ExitSession(Melverix.Linkup.ApiContract.ExitSessionArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5882));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult Transfer(Melverix.Linkup.ApiContract.TransferArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5938));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        /// <summary>
        /// Transfer, accept-transfer and reject-transfer are three separate requests with their own
        /// args types; this code does not link them to one another.
        /// </summary>
        public ApiRequestResult AcceptTransferringSession(Melverix.Linkup.ApiContract.AcceptTransferringSessionArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(5988));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }

        public ApiRequestResult RejectTransferringSession(Melverix.Linkup.ApiContract.RejectTransferringSessionArgs args)
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(6072));
            apiRequestArgs.Parameter = args;

            return ApiRequestService.Request(apiRequestArgs);
        }
    }

    /// <summary>
    /// Holds a single read with no input that returns a bare List of CustomerContextDto, built the
    /// same way as SessionContextApi.GetSessionContextList.
    /// </summary>
    public class CustomerContextApi : ApiBase
    {
        public CustomerContextApi()
        {
        }

        public ApiRequestResult<List<Melverix.Linkup.ApiContract.CustomerContextDto>> GetCustomerContextList()
        {
            var apiRequestArgs = new ApiRequestArgs(Resources2.StringLookup.Get(6156));

            return ApiRequestService.Request<List<Melverix.Linkup.ApiContract.CustomerContextDto>>(apiRequestArgs);
        }
    }
}
