/*
 * Holds the look and open behaviour of one site's web chat window: a title, logo and background
 * images, three colour strings and two display enums. Every image and colour string starts as
 * string.Empty rather than null. Those strings and the two enums call OnPropertyChanged with a
 * literal name on each assignment. SiteId and ChatWindowTitle are stored without notification.
 */
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_WebChat : BaseModel
    {
        public Guid SiteId { get; set; }

        #region Property ChatWindowTitle

        /// <summary>
        /// This field has no initializer, so unlike the image and colour fields the title starts as
        /// null. Assigning it raises no OnPropertyChanged.
        /// </summary>
        private string _ChatWindowTitle;
        public string ChatWindowTitle
        {
            get { return _ChatWindowTitle; }
            set
            {
                _ChatWindowTitle = value;
            }
        }

        #endregion

        #region Property LogoImage

        /// <summary>
        /// Initialized to string.Empty so readers get a non-null string before anything is loaded.
        /// Assigning null later replaces that, since the setter does no check.
        /// </summary>
        private string _LogoImage = string.Empty;
        public string LogoImage
        {
            get { return _LogoImage; }
            set
            {
                _LogoImage = value;
                OnPropertyChanged("LogoImage");
            }
        }

        #endregion

        #region Property BackgroundImage

        private string _BackgroundImage = string.Empty;
        public string BackgroundImage
        {
            get { return _BackgroundImage; }
            set
            {
                _BackgroundImage = value;
                OnPropertyChanged("BackgroundImage");
            }
        }

        #endregion

        #region Property ThemeGeneralColor

        /// <summary>
        /// Colours are kept as raw strings with no parsing or format check here. Whatever text is
        /// assigned is stored and announced as is.
        /// </summary>
        private string _ThemeGeneralColor = string.Empty;
        public string ThemeGeneralColor
        {
            get { return _ThemeGeneralColor; }
            set
            {
                _ThemeGeneralColor = value;
                OnPropertyChanged("ThemeGeneralColor");
            }
        }

        #endregion

        #region Property ThemeSecondaryColor

        private string _ThemeSecondaryColor = string.Empty;
        public string ThemeSecondaryColor
        {
            get { return _ThemeSecondaryColor; }
            set
            {
                _ThemeSecondaryColor = value;
                OnPropertyChanged("ThemeSecondaryColor");
            }
        }

        #endregion

        #region Property ButtonColor

        private string _ButtonColor = string.Empty;
        public string ButtonColor
        {
            get { return _ButtonColor; }
            set
            {
                _ButtonColor = value;
                OnPropertyChanged("ButtonColor");
            }
        }

        #endregion

        #region Property ChatWindowOpenMode

        /// <summary>
        /// Both enums start at their zero value on a new instance, since neither field has an
        /// initializer.
        /// </summary>
        private EnumWebChatWindowOpenMode _ChatWindowOpenMode;
        public EnumWebChatWindowOpenMode ChatWindowOpenMode
        {
            get { return _ChatWindowOpenMode; }
            set
            {
                _ChatWindowOpenMode = value;
                OnPropertyChanged("ChatWindowOpenMode");
            }
        }

        #endregion

        #region Property LogoAndTitleDisplayMode

        private EnumWebChatLogoAndTitleDisplayMode _LogoAndTitleDisplayMode;
        public EnumWebChatLogoAndTitleDisplayMode LogoAndTitleDisplayMode
        {
            get { return _LogoAndTitleDisplayMode; }
            set
            {
                _LogoAndTitleDisplayMode = value;
                OnPropertyChanged("LogoAndTitleDisplayMode");
            }
        }

        #endregion
    }
}
