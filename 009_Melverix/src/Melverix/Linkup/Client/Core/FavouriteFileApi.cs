/*
 * Wraps the server's FavouriteFile endpoints. Get and remove put the Guid id into the query
 * string, while create, update and list send their argument as the JSON body, all as POST through
 * the shared ApiRequestService.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class FavouriteFileApi : ApiBase
    {
        #region Method
        public FavouriteFileApi()
        {
        }

        /// <summary>
        /// 获取常用文件
        /// </summary>
        public ApiRequestResult<FavouriteFileOutDto> GetFavouriteFile(Guid id)
        {
            ApiRequestArgs args = new ApiRequestArgs("FavouriteFile/get");
            args.UriParameter.Add("id", id.ToString());
            return this.ApiRequestService.Request<FavouriteFileOutDto>(args);
        }

        /// <summary>
        /// 创建常用文件
        /// </summary>
        public ApiRequestResult<Guid> CreateFavouriteFile(FavouriteFileInDto args)
        {
            // Unlike update, create uses the typed overload with Guid, so the new record's id
            // comes back in NormalResult<Guid>. As a struct, Guid satisfies the new() constraint.
            ApiRequestArgs request = new ApiRequestArgs("FavouriteFile/create");
            request.Parameter = args;
            return this.ApiRequestService.Request<Guid>(request);
        }

        /// <summary>
        /// 更新常用文件
        /// </summary>
        public ApiRequestResult UpdateFavouriteFile(FavouriteFileInDto args)
        {
            // Returns no payload; callers read success from the NormalResult or the Exception.
            ApiRequestArgs request = new ApiRequestArgs("FavouriteFile/update");
            request.Parameter = args;
            return this.ApiRequestService.Request(request);
        }

        /// <summary>
        /// 删除常用文件
        /// </summary>
        public ApiRequestResult RemoveFavouriteFile(Guid id)
        {
            // With only a query value set, the body sent is the JSON text null.
            ApiRequestArgs args = new ApiRequestArgs("FavouriteFile/remove");
            args.UriParameter.Add("id", id.ToString());
            return this.ApiRequestService.Request(args);
        }

        /// <summary>
        /// 获取常用文件列表
        /// </summary>
        public ApiRequestResult<GetListDataResult<FavouriteFileOutDto>> GetFavouriteFileList(GetListDataArgs args)
        {
            ApiRequestArgs request = new ApiRequestArgs("FavouriteFile/getList");
            request.Parameter = args;
            return this.ApiRequestService.Request<GetListDataResult<FavouriteFileOutDto>>(request);
        }

        #endregion
    }
}
