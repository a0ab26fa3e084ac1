/*
 * Defines a Prism pub-sub event asking for the site parameter settings view to be shown. Its
 * payload carries the setup categories to display.
 */
using Melverix.Linkup.Server.Models;
using Melverix.Linkup.Server.Models.Dto;
using System.Collections.Generic;
using Prism.Events;
using Melverix.Linkup.Common;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 显示网站参数设置
    /// </summary>
    public class SiteParameterViewShowEvent : PubSubEvent<SiteParameterViewShowEventArgs>
    {
        public SiteParameterViewShowEvent()
        {
        }
    }

    /// <summary>
    /// 网站参数显示数据结构
    /// </summary>
    public class SiteParameterViewShowEventArgs
    {
        /// <summary>
        /// A read-only reference to a list created along with the args, so it is never null and
        /// starts empty. It can only be filled in place.
        /// </summary>
        public List<SetupPageViewCategory> CategoryList
        {
            get { return _CategoryList; }
        }

        private List<SetupPageViewCategory> _CategoryList = new List<SetupPageViewCategory>();
    }
}
