/*
 * Holds a site's mobile web chat style: a title, a logo, three colour strings, a logo/title
 * display mode and a back-button flag. SiteId and ChatWindowTitle are plain auto-properties. Every
 * other property stores into a backing field and then calls OnPropertyChanged with its own name.
 * The string backing fields start as empty strings, while ChatWindowTitle starts as null.
 */
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 移动端网页样式
    /// </summary>
    public class SiteSettings_MobileWebChatStyle : BaseModel
    {
        /// <summary>
        /// 站点Id
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 在线咨询Tab标题
        /// </summary>
        public string ChatWindowTitle { get; set; }

        /// <summary>
        /// Starts as "" so readers get an empty string, not null, before any value is set.
        /// </summary>
        string _LogoImage = string.Empty;
        /// <summary>
        /// 标志图片
        /// </summary>
        public string LogoImage
        {
            get { return _LogoImage; }
            set { _LogoImage = value; OnPropertyChanged("LogoImage"); }
        }


        /// <summary>
        /// Colours are kept as free-form strings. Setting one checks no format.
        /// </summary>
        string _ThemeGeneralColor = string.Empty;
        /// <summary>
        /// 通用颜色
        /// </summary>
        public string ThemeGeneralColor
        {
            get { return _ThemeGeneralColor; }
            set { _ThemeGeneralColor = value; OnPropertyChanged("ThemeGeneralColor"); }
        }

        string _ThemeSecondaryColor = string.Empty;
        /// <summary>
        /// 第二颜色
        /// </summary>
        public string ThemeSecondaryColor
        {
            get { return _ThemeSecondaryColor; }
            set { _ThemeSecondaryColor = value; OnPropertyChanged("ThemeSecondaryColor"); }
        }



        string _ButtonColor = string.Empty;
        /// <summary>
        /// 按钮颜色
        /// </summary>
        public string ButtonColor
        {
            get { return _ButtonColor; }
            set { _ButtonColor = value; OnPropertyChanged("ButtonColor"); }
        }

        /// <summary>
        /// Until assigned, this holds the enum's default value 0.
        /// </summary>
        EnumWebChatLogoAndTitleDisplayMode _LogoAndTitleDisplayMode;
        /// <summary>
        /// Logo及标题显示模式
        /// </summary>
        public EnumWebChatLogoAndTitleDisplayMode LogoAndTitleDisplayMode
        {
            get { return _LogoAndTitleDisplayMode; }
            set { _LogoAndTitleDisplayMode = value; OnPropertyChanged("LogoAndTitleDisplayMode"); }
        }

        /// <summary>
        /// Defaults to false until assigned.
        /// </summary>
        bool _ShowGoBackButton;
        /// <summary>
        /// 显示返回按钮
        /// </summary>
        public bool ShowGoBackButton
        {
            get { return _ShowGoBackButton; }
            set { _ShowGoBackButton = value; OnPropertyChanged("ShowGoBackButton"); }
        }


    }
}
