/*
 * Holds a staff member's account and profile: account, name and nickname, gender, contact fields,
 * a remark, the DomainAdmin flag and an organization name. Every property is a backing field with
 * a plain setter and no OnPropertyChanged call. The class therefore works as a data holder, and
 * changes made after binding are not announced.
 */
using Melverix.Linkup.Infrastructure;
using System.Runtime.InteropServices.ComTypes;

namespace Melverix.Linkup.Client.Core
{
    public class Staff : BaseModel
    {
        #region Property Account

        private string _Account;
        public string Account
        {
            get { return _Account; }
            set
            {
                _Account = value;
            }
        }

        #endregion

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

        #region Property NickName

        private string _NickName;
        public string NickName
        {
            get { return _NickName; }
            set
            {
                _NickName = value;
            }
        }

        #endregion

        #region Property Gender

        /// <summary>
        /// The enum has no initializer, so a new Staff holds the enum's zero value until one is
        /// assigned.
        /// </summary>
        private EnumGender _Gender;
        public EnumGender Gender
        {
            get { return _Gender; }
            set
            {
                _Gender = value;
            }
        }

        #endregion

        #region Property Email

        /// <summary>
        /// Email, QQ, Telphone and Cellphone are free strings with no format checks. Any text,
        /// including null or empty, is stored as given.
        /// </summary>
        private string _Email;
        public string Email
        {
            get { return _Email; }
            set
            {
                _Email = value;
            }
        }

        #endregion

        #region Property QQ

        private string _QQ;
        public string QQ
        {
            get { return _QQ; }
            set
            {
                _QQ = value;
            }
        }

        #endregion

        #region Property Telphone

        private string _Telphone;
        public string Telphone
        {
            get { return _Telphone; }
            set
            {
                _Telphone = value;
            }
        }

        #endregion

        #region Property Cellphone

        private string _Cellphone;
        public string Cellphone
        {
            get { return _Cellphone; }
            set
            {
                _Cellphone = value;
            }
        }

        #endregion

        #region Property Remark

        private string _Remark;
        public string Remark
        {
            get { return _Remark; }
            set
            {
                _Remark = value;
            }
        }

        #endregion

        #region Property DomainAdmin

        /// <summary>
        /// Starts false, so a new Staff carries no DomainAdmin flag until one is set explicitly.
        /// </summary>
        private bool _DomainAdmin;
        public bool DomainAdmin
        {
            get { return _DomainAdmin; }
            set
            {
                _DomainAdmin = value;
            }
        }

        #endregion

        #region Property OrganizationName

        /// <summary>
        /// Only the organization's name is kept here, as a string. This class holds no id linking
        /// to an organization object.
        /// </summary>
        private string _OrganizationName;
        public string OrganizationName
        {
            get { return _OrganizationName; }
            set
            {
                _OrganizationName = value;
            }
        }

        #endregion


    }
}
