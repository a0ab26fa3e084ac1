/*
 * Models one robot item with a nullable parent id, a path, a language, a title, content and a sort
 * order. Only the Title and NumericalOrder setters call OnPropertyChanged; the other properties
 * are plain auto-properties.
 */
using Melverix.Linkup.Common;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class RobotItem : BaseModel, IObjectSnapshotHelper
    {
        private readonly ObjectSnapshotHelper Snapshot_Storage;

        public Guid? ParentId { get; set; }

        public string IdPath { get; set; }

        public string Language { get; set; }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; this.OnPropertyChanged(nameof(Title)); }
        }
        private string _Title;

        public string Content { get; set; }

        public long NumericalOrder
        {
            get { return _NumericalOrder; }
            set { _NumericalOrder = value; this.OnPropertyChanged(nameof(NumericalOrder)); }
        }
        private long _NumericalOrder;

        #region Snapshot

        public RobotItem()
        {
            // The helper is built around this instance, and the field is readonly, so each item
            // keeps that one helper.
            this.Snapshot_Storage = new ObjectSnapshotHelper(this);
        }

        public ObjectSnapshotHelper Snapshot
        {
            get { return this.Snapshot_Storage; }
        }

        /// <summary>
        /// MemberwiseClone is protected on object, so this public wrapper lets outside code get a
        /// copy; the copy is shallow, and its Snapshot_Storage points to the same helper as the
        /// original's.
        /// </summary>
        public object GetMemberwiseClone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }
}
