/*
 * Wraps the server's Customer, CustomerCategory and CustomerImportentLevel endpoints, one method
 * per call. Each method builds an ApiRequestArgs from a "Controller/action" name, then either puts
 * a Guid id into the query string or attaches the argument object as the JSON body, and hands it
 * to the shared ApiRequestService. No method changes Method, so every call, including reads, goes
 * out as POST. Methods returning ApiRequestResult<T> get a deserialized NormalResult<T> and the
 * others get a plain NormalResult; failures while sending come back in the result's Exception.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class CustomerApi: ApiBase
    {
        public CustomerApi()
        {
        }

        /// <summary>
        /// 获取客户
        /// </summary>
        public ApiRequestResult<CustomerOutDto> GetCustomer(Guid id)
        {
            // The id travels as a query value, so the request body is the JSON text null.
            // Guid.ToString gives the hyphenated 36-character form, which needs no URL escaping.
            ApiRequestArgs args = new ApiRequestArgs("Customer/get");
            args.UriParameter.Add("id", id.ToString());
            return this.ApiRequestService.Request<CustomerOutDto>(args);
        }

        /// <summary>
        /// 更新客户
        /// </summary>
        public ApiRequestResult UpdateCustomer(UpdateCustomerArgs args)
        {
            ApiRequestArgs request = new ApiRequestArgs("Customer/update");
            // The whole argument object is serialized with Json.NET as the body; a null args sends
            // the text null.
            request.Parameter = args;
            // Uses the untyped overload, so the result carries a NormalResult with no typed
            // payload.
            return this.ApiRequestService.Request(request);
        }

        /// <summary>
        /// 更新客户备注
        /// </summary>
        public ApiRequestResult UpdateCustomerRemark(UpdateCustomerRemarkArgs args)
        {
            ApiRequestArgs request = new ApiRequestArgs("Customer/updateRemark");
            request.Parameter = args;
            return this.ApiRequestService.Request(request);
        }

        /// <summary>
        /// 更新客户所使用的语言
        /// </summary>
        public ApiRequestResult UpdateCustomerLanguage(UpdateCustomerLanguageArgs args)
        {
            ApiRequestArgs request = new ApiRequestArgs("Customer/updateLanguage");
            request.Parameter = args;
            return this.ApiRequestService.Request(request);
        }

        /// <summary>
        /// 获取客户列表
        /// </summary>
        public ApiRequestResult<GetListDataResult<CustomerSimplifiedOutDto>> GetCustomerList(GetListDataArgs args)
        {
            // GetListDataArgs goes in the body, and the reply is read as a GetListDataResult of
            // simplified customer records.
            ApiRequestArgs request = new ApiRequestArgs("Customer/getList");
            request.Parameter = args;
            return this.ApiRequestService.Request<GetListDataResult<CustomerSimplifiedOutDto>>(request);
        }

        /// <summary>
        /// 封锁客户
        /// </summary>
        public ApiRequestResult BlockCustomer(BlockCustomerArgs args)
        {
            ApiRequestArgs request = new ApiRequestArgs("Customer/block");
            request.Parameter = args;
            return this.ApiRequestService.Request(request);
        }

        /// <summary>
        /// 取消封锁客户
        /// </summary>
        public ApiRequestResult CancelBlockCustomer(Guid id)
        {
            // The cancel endpoint takes the same body shape as blocking; only CustomerId is set
            // here, and the other members keep their defaults.
            BlockCustomerArgs args = new BlockCustomerArgs();
            args.CustomerId = id;
            ApiRequestArgs request = new ApiRequestArgs("Customer/cancelBlock");
            request.Parameter = args;
            return this.ApiRequestService.Request(request);
        }

        /// <summary>
        /// 获取已封锁的客户列表
        /// </summary>
        public ApiRequestResult<GetListDataResult<CustomerSimplifiedOutDto>> GetBlockedCustomerList(GetListDataArgs args)
        {
            // Same request and reply shapes as GetCustomerList, but sent to the endpoint for
            // blocked customers.
            ApiRequestArgs request = new ApiRequestArgs("Customer/getBlockedCustomerList");
            request.Parameter = args;
            return this.ApiRequestService.Request<GetListDataResult<CustomerSimplifiedOutDto>>(request);
        }

        /// <summary>
        /// 客户分组-获取详情
        /// </summary>
        public ApiRequestResult<CustomerCategoryOutDto> GetCustomerCategory(Guid id)
        {
            // Category and importance-level methods follow the customer pattern: get and remove
            // pass the id in the query, while create, update and list send a body.
            ApiRequestArgs args = new ApiRequestArgs("CustomerCategory/get");
            args.UriParameter.Add("id", id.ToString());
            return this.ApiRequestService.Request<CustomerCategoryOutDto>(args);
        }

        /// <summary>
        /// 客户分组-创建
        /// </summary>
        public ApiRequestResult CreateCustomerCategory(CustomerCategoryInDto args)
        {
            // Create and update share CustomerCategoryInDto and use the untyped overload, so no
            // new id comes back to the caller.
            ApiRequestArgs request = new ApiRequestArgs("CustomerCategory/create");
            request.Parameter = args;
            return this.ApiRequestService.Request(request);
        }

        /// <summary>
        /// 客户分组-更新
        /// </summary>
        public ApiRequestResult UpdateCustomerCategory(CustomerCategoryInDto args)
        {
            ApiRequestArgs request = new ApiRequestArgs("CustomerCategory/update");
            request.Parameter = args;
            return this.ApiRequestService.Request(request);
        }

        /// <summary>
        /// 客户分组-删除
        /// </summary>
        public ApiRequestResult RemoveCustomerCategory(Guid id)
        {
            // Uses the untyped overload; success or failure is read from the returned NormalResult
            // or Exception.
            ApiRequestArgs args = new ApiRequestArgs("CustomerCategory/remove");
            args.UriParameter.Add("id", id.ToString());
            return this.ApiRequestService.Request(args);
        }

        /// <summary>
        /// 客户分组-获取列表
        /// </summary>
        public ApiRequestResult<GetListDataResult<CustomerCategoryOutDto>> GetCustomerCategoryList(GetListDataArgs args)
        {
            ApiRequestArgs request = new ApiRequestArgs("CustomerCategory/getList");
            request.Parameter = args;
            return this.ApiRequestService.Request<GetListDataResult<CustomerCategoryOutDto>>(request);
        }

        /// <summary>
        /// 客户重要性-获取详情
        /// </summary>
        public ApiRequestResult<CustomerImportentLevelOutDto> GetCustomerImportentLevel(Guid id)
        {
            // The name goes into the URL unchanged, so its spelling must match the server route.
            ApiRequestArgs args = new ApiRequestArgs("CustomerImportentLevel/get");
            args.UriParameter.Add("id", id.ToString());
            return this.ApiRequestService.Request<CustomerImportentLevelOutDto>(args);
        }

        /// <summary>
        /// 客户重要性-创建
        /// </summary>
        public ApiRequestResult CreateCustomerImportentLevel(CustomerImportentLevelInDto args)
        {
            ApiRequestArgs request = new ApiRequestArgs("CustomerImportentLevel/create");
            request.Parameter = args;
            return this.ApiRequestService.Request(request);
        }

        /// <summary>
        /// 客户重要性-更新
        /// </summary>
        public ApiRequestResult UpdateCustomerImportentLevel(CustomerImportentLevelInDto args)
        {
            ApiRequestArgs request = new ApiRequestArgs("CustomerImportentLevel/update");
            request.Parameter = args;
            return this.ApiRequestService.Request(request);
        }

        /// <summary>
        /// 客户重要性-删除
        /// </summary>
        public ApiRequestResult RemoveCustomerImportentLevel(Guid id)
        {
            // As in RemoveCustomerCategory, the id goes in the query string and the body is the
            // JSON text null.
            ApiRequestArgs args = new ApiRequestArgs("CustomerImportentLevel/remove");
            args.UriParameter.Add("id", id.ToString());
            return this.ApiRequestService.Request(args);
        }

        /// <summary>
        /// 客户重要性-获取列表
        /// </summary>
        public ApiRequestResult<GetListDataResult<CustomerImportentLevelOutDto>> GetCustomerImportentLevelList(GetListDataArgs args)
        {
            ApiRequestArgs request = new ApiRequestArgs("CustomerImportentLevel/getList");
            request.Parameter = args;
            return this.ApiRequestService.Request<GetListDataResult<CustomerImportentLevelOutDto>>(request);
        }
    }
}
