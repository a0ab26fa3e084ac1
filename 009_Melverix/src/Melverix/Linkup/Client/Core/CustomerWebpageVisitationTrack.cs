/*
 * Records one page visit: its Url, its Title and the time of the visit, all held in plain fields
 * with no change notification.
 */
using System;

namespace Melverix.Linkup.Client.Core
{
    public class CustomerWebpageVisitationTrack : BaseModel
    {
        #region Property Url

        private string _Url;
        public string Url
        {
            get { return _Url; }
            set
            {
                _Url = value;
            }
        }

        #endregion

        #region Property Title

        private string _Title;
        public string Title
        {
            get { return _Title; }
            set
            {
                _Title = value;
            }
        }

        #endregion

        #region Property VisitedTime

        /// <summary>
        /// This is a non-nullable DateTime, so a visit whose time was never set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _VisitedTime;
        public DateTime VisitedTime
        {
            get { return _VisitedTime; }
            set
            {
                _VisitedTime = value;
            }
        }

        #endregion
    }
}
