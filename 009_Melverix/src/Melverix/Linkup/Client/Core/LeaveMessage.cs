/*
 * Describes a message a customer left, with contact details, content, creation time and its
 * handling state. The handling-related properties store into backing fields and then call
 * OnPropertyChanged with their own name. These are the processed flag, remark, staff Id, time and
 * staff name. The other properties are plain auto-properties and make no such call, so only
 * handling changes go through OnPropertyChanged.
 */
using System;

namespace Melverix.Linkup.Client.Core
{
    public class LeaveMessage : BaseModel
    {
        /// <summary>
        /// 对应客户Id
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string ExtensionField1 { get; set; }
        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string ExtensionField2 { get; set; }
        /// <summary>
        /// 扩展字段3
        /// </summary>
        public string ExtensionField3 { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        public string ContactInformation { get; set; }

        /// <summary>
        /// 留言内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Defaults to false, so a new instance starts out not processed.
        /// </summary>
        bool _Processed;  
        /// <summary>
        /// 处理状态
        /// </summary> 
        public bool Processed
        {
            get { return _Processed; }
            // The value is stored before OnPropertyChanged is called. The literal name passed must
            // be changed if the property is renamed.
            set { _Processed = value;OnPropertyChanged("Processed"); }
        }

        /// <summary>
        /// A string backing field, so the remark starts as null rather than empty.
        /// </summary>
        string _ProcessedRemark;
        public string ProcessedRemark
        {
            get { return _ProcessedRemark; }
            set { _ProcessedRemark = value; OnPropertyChanged("ProcessedRemark"); }
        }


        /// <summary>
        /// Nullable, so it stays null until a handling staff Id is assigned.
        /// </summary>
        Guid? _ProcessedStaffId;
        /// <summary>
        /// 处理人Id
        /// </summary>
        public Guid? ProcessedStaffId
        {
            get { return _ProcessedStaffId; }
            set { _ProcessedStaffId = value; OnPropertyChanged("ProcessedStaffId"); }
        }


        /// <summary>
        /// 留言时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Nullable, unlike CreateTime, so it can be left null while no handling time is recorded.
        /// </summary>
        DateTime? _ProcessedTime;
        /// <summary>
        /// 处理时间
        /// </summary>
        public DateTime? ProcessedTime
        {
            get { return _ProcessedTime; }
            set { _ProcessedTime = value; OnPropertyChanged("ProcessedTime"); }
        }


        /// <summary>
        /// 对应客户
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// Starts as null. Each set calls OnPropertyChanged with "ProcessedStaffName".
        /// </summary>
        string _ProcessedStaffName;
        /// <summary>
        /// 处理人
        /// </summary>
        public string ProcessedStaffName
        {
            get { return _ProcessedStaffName; }
            set { _ProcessedStaffName = value; OnPropertyChanged("ProcessedStaffName"); }
        }
    }
}
