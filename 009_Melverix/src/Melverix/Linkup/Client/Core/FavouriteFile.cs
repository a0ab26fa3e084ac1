/*
 * Models one saved file entry that belongs to a staff member. The setters for name, extension,
 * size, description, url and the shared flag raise OnPropertyChanged with the property's name. The
 * staff fields and the creation time change without notification. Each instance creates its own
 * ObjectSnapshotHelper bound to itself, and the clone methods produce shallow copies.
 */
namespace Melverix.Linkup.Client.Core
{
    using Melverix.Linkup.Common;
    using System;

    /// <summary>
    /// 文件收藏
    /// </summary>
    public class FavouriteFile : BaseModel, IObjectSnapshotHelper
    {
        /// <summary>
        /// 员工ID
        /// </summary>
        public Guid StaffId { get => staffId; set => staffId = value; }
        private Guid staffId;
        /// <summary>
        /// 文件名称
        /// </summary>
        public string Name
        {
            get => name;
            set
            {
                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }
        private string name;
        /// <summary>
        /// 文件扩展名
        /// </summary>
        public string Extension
        {
            get => extension;
            set
            {
                extension = value;
                OnPropertyChanged(nameof(Extension));
            }
        }
        private string extension;
        /// <summary>
        /// 文件大小
        /// </summary>
        public double? Size { get => size; set { size = value; OnPropertyChanged(nameof(Size)); } }
        /// <summary>
        /// Size is nullable, so an entry can have no known size instead of zero.
        /// </summary>
        private double? size;
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get => description;
            set
            {
                description = value;
                OnPropertyChanged(nameof(Description));
            }
        }
        private string description;
        /// <summary>
        /// 文件路径
        /// </summary>
        public string Url { get => url; set { url = value; OnPropertyChanged(nameof(Url)); } }
        private string url;
        /// <summary>
        /// 是否共享
        /// </summary>
        public bool Shared { get => shared; set { shared = value; OnPropertyChanged(nameof(Shared)); } }
        private bool shared;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get => createTime; set => createTime = value; }
        private DateTime createTime;
        /// <summary>
        /// 员工姓名
        /// </summary>
        public string StaffName { get => staffName; set => staffName = value; }
        private string staffName;
        /// <summary>
        /// 员工账户
        /// </summary>
        public string StaffAccount { get => staffAccount; set => staffAccount = value; }
        private string staffAccount;
        /// <summary>
        /// 快照帮助类
        /// </summary>
        public ObjectSnapshotHelper Snapshot { get => snapshot; }
        private readonly ObjectSnapshotHelper snapshot;

        public FavouriteFile()
        {
            // The helper is given this instance, and the field is readonly, so it stays tied to
            // this object for the object's whole lifetime.
            snapshot = new ObjectSnapshotHelper(this);
        }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public FavouriteFile Clone()
        {
            // MemberwiseClone copies fields shallowly. Strings and values carry over, but the
            // copy's snapshot field still points to the helper that was built around the original
            // object.
            return (FavouriteFile)MemberwiseClone();
        }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public object GetMemberwiseClone()
        {
            // Same shallow copy as Clone, but returned as object without the cast.
            return MemberwiseClone();
        }
    }
}
