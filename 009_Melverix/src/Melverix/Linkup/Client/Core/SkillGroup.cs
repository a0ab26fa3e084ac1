/*
 * Describes a skill group with a name, a customer-facing name, a remark and a numeric order. Only
 * Name calls OnPropertyChanged on set; the other three setters only store the value.
 */
namespace Melverix.Linkup.Client.Core
{
    public class SkillGroup : BaseModel
    {
        string _Name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; OnPropertyChanged("Name"); }
        }

        string _DisplayNameForCustomer;
        /// <summary>
        /// 显示名称（面向客户）
        /// </summary>
        public string DisplayNameForCustomer
        {
            get { return _DisplayNameForCustomer; }
            set { _DisplayNameForCustomer = value; }
        }

        string _Remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        /// <summary>
        /// A long, so order values beyond int range fit. Defaults to 0.
        /// </summary>
        long _NumericalOrder;
        /// <summary>
        /// 数值排序
        /// </summary>
        public long NumericalOrder
        {
            get { return _NumericalOrder; }
            set { _NumericalOrder = value; }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow field copy, including fields declared in BaseModel. The
        /// object result is cast back to SkillGroup.
        /// </summary>
        public SkillGroup Clone()
        {
            return (SkillGroup)this.MemberwiseClone();
        }
    }
}
