/*
 * Defines quick-reply items and the categories that group them, each tied to a staff id and
 * carrying a long NumericalOrder. Both types create an ObjectSnapshotHelper over themselves at
 * construction. Both also expose MemberwiseClone publicly through GetMemberwiseClone.
 */
using Melverix.Linkup.Common;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class QuicklyReplyItem : BaseModel, IObjectSnapshotHelper
    {
        public Guid QuicklyReplyCategoryId { get; set; }

        public Guid StaffId { get; set; }

        public long NumericalOrder { get; set; }

        #region Property Name

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                OnPropertyChanged("Name");
            }
        }

        #endregion

        #region Property Content

        private string _Content;
        public string Content
        {
            get { return _Content; }
            set
            {
                _Content = value;
            }
        }

        #endregion

        private readonly ObjectSnapshotHelper _Snapshot;
        public ObjectSnapshotHelper Snapshot => _Snapshot;
        public QuicklyReplyItem()
        {
            _Snapshot = new ObjectSnapshotHelper(this);
        }
        /// <summary>
        /// MemberwiseClone is protected on object, so this wrapper is what lets outside code take a
        /// shallow copy. The copy skips the constructor and shares the same Snapshot helper, which
        /// was built for the original instance.
        /// </summary>
        public object GetMemberwiseClone()
        {
            return MemberwiseClone();
        }
    }


    public class QuicklyReplyCategory : BaseModel, IObjectSnapshotHelper
    {
        #region Property Name

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
            }
        }

        #endregion

        public Guid StaffId { get; set; }

        public long NumericalOrder { get; set; }

        private readonly ObjectSnapshotHelper _Snapshot;
        public ObjectSnapshotHelper Snapshot => _Snapshot;
        public QuicklyReplyCategory()
        {
            _Snapshot = new ObjectSnapshotHelper(this);
        }
        public object GetMemberwiseClone()
        {
            // Same as the item: the copy reuses the original's _Snapshot reference.
            return MemberwiseClone();
        }
    }
}
