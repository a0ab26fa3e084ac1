/*
 * Holds one site's mini web chat layout: the collapsed style, the icon position and the position,
 * margins, icon images for when staff are online or not, and titles for both cases. Every property
 * except SiteId and the two title auto-properties calls OnPropertyChanged when set.
 */
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_MiniWebChat : BaseModel
    {

        public Guid SiteId { get; set; }
            
        public EnumMiniWebChatCollapsedStyle CollapsedStyle
        {
            get { return _CollapsedStyle; }
            set { _CollapsedStyle = value; this.OnPropertyChanged(nameof(CollapsedStyle)); }
        }
        private EnumMiniWebChatCollapsedStyle _CollapsedStyle;

        /// <summary>
        /// CollapsedIconPosition and Position share the EnumMiniWebChatPosition type, so both draw
        /// from the same set of values but are stored separately.
        /// </summary>
        public EnumMiniWebChatPosition CollapsedIconPosition
        {
            get { return _CollapsedIconPosition; }
            set { _CollapsedIconPosition = value; this.OnPropertyChanged(nameof(CollapsedIconPosition)); }
        }
        private EnumMiniWebChatPosition _CollapsedIconPosition;

        public EnumMiniWebChatPosition Position
        {
            get { return _Position; }
            set { _Position = value; this.OnPropertyChanged(nameof(Position)); }
        }
        private EnumMiniWebChatPosition _Position;

        /// <summary>
        /// The margins are plain ints with no range check here, so zero or negative values pass
        /// through unchanged.
        /// </summary>
        public int HorizontalMargin
        {
            get { return _HorizontalMargin; }
            set { _HorizontalMargin = value; this.OnPropertyChanged(nameof(HorizontalMargin)); }
        }
        private int _HorizontalMargin;

        public int VerticalMargin
        {
            get { return _VerticalMargin; }
            set { _VerticalMargin = value; this.OnPropertyChanged(nameof(VerticalMargin)); }
        }
        private int _VerticalMargin;

        /// <summary>
        /// IconHorizontalMargin and IconVerticalMargin are kept apart from HorizontalMargin and
        /// VerticalMargin, so changing one pair leaves the other as it was.
        /// </summary>
        public int IconHorizontalMargin
        {
            get { return _IconHorizontalMargin; }
            set { _IconHorizontalMargin = value; this.OnPropertyChanged(nameof(IconHorizontalMargin)); }
        }
        private int _IconHorizontalMargin;

        public int IconVerticalMargin
        {
            get { return _IconVerticalMargin; }
            set { _IconVerticalMargin = value; this.OnPropertyChanged(nameof(IconVerticalMargin)); }
        }
        private int _IconVerticalMargin;
        
        public string IconImageWhenStaffOnline
        {
            get { return _IconImageWhenStaffOnline; }
            set { _IconImageWhenStaffOnline = value; this.OnPropertyChanged(nameof(IconImageWhenStaffOnline)); }
        }
        private string _IconImageWhenStaffOnline;

        public string IconImageWhenNoStaffOnline
        {
            get { return _IconImageWhenNoStaffOnline; }
            set { _IconImageWhenNoStaffOnline = value; this.OnPropertyChanged(nameof(IconImageWhenNoStaffOnline)); }
        }
        private string _IconImageWhenNoStaffOnline;

        /// <summary>
        /// Unlike the other properties, the two titles are auto-properties, and setting them makes
        /// no OnPropertyChanged call.
        /// </summary>
        public string TitleWhenStaffOnline{ get; set; }

        public string TitleWhenNoStaffOnline { get; set; }

    }
}
