/*
 * Holds a customer's editable profile. Name, Gender, Remark, LastSessionMissing and the three
 * language fields call OnPropertyChanged with a literal name on every assignment. The ids, the
 * external fields, CreatedTime and LastDialogueTime are stored silently. GetEditModel returns a
 * shallow copy, so an editor can change fields on the copy while this instance stays as it was.
 */
using Melverix.Linkup.Common;
using Melverix.Linkup.Infrastructure;
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Media.TextFormatting;

namespace Melverix.Linkup.Client.Core
{
    public class Customer : BaseModel
    {
        #region Property Name

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                // The name is a string literal, so renaming the property without also changing
                // this string leaves listeners waiting for a name that is never raised. It also
                // fires when the new value equals the old one.
                OnPropertyChanged("Name");
            }
        }

        #endregion

        #region Property Gender

        private EnumGender _Gender;
        public EnumGender Gender
        {
            get { return _Gender; }
            set
            {
                _Gender = value;
                OnPropertyChanged("Gender");
            }
        }


        #endregion

        /// <summary>
        /// Null leaves the customer without a category id. As auto-properties, both ids change
        /// without calling OnPropertyChanged.
        /// </summary>
        public Guid? CustomerCategoryId { get; set; }

        public Guid? CustomerImportentLevelId { get; set; }

        #region Property Remark

        private string _Remark;
        public string Remark
        {
            get { return _Remark; }
            set
            {
                _Remark = value;
                OnPropertyChanged("Remark");
            }
        }

        #endregion

        public string ExternalId { get; set; }

        public string ExternalName { get; set; }

        public string ExternalData { get; set; }

        #region Property CreatedTime

        private DateTime? _CreatedTime;
        public DateTime? CreatedTime
        {
            get { return _CreatedTime; }
            set
            {
                // Unlike the neighbouring regions, this setter stores the value without calling
                // OnPropertyChanged.
                _CreatedTime = value;
            }
        }

        #endregion

        public DateTime? LastDialogueTime { get; set; }

        #region Property LastSessionMissing

        private bool _LastSessionMissing;
        public bool LastSessionMissing
        {
            get { return _LastSessionMissing; }
            set
            {
                _LastSessionMissing = value;
                OnPropertyChanged("LastSessionMissing");
            }
        }

        #endregion

        #region Property CustomerUILanguage

        private string _CustomerUILanguage;
        public string CustomerUILanguage
        {
            get { return _CustomerUILanguage; }
            set
            {
                _CustomerUILanguage = value;
                OnPropertyChanged("CustomerUILanguage");
            }
        }

        #endregion

        #region Property ContentLanguage

        private string _ContentLanguage;
        public string ContentLanguage
        {
            get { return _ContentLanguage; }
            set
            {
                _ContentLanguage = value;
                OnPropertyChanged("ContentLanguage");
            }
        }

        #endregion

        #region Property TranslateContentToLanguage

        private string _TranslateContentToLanguage;
        public string TranslateContentToLanguage
        {
            get { return _TranslateContentToLanguage; }
            set
            {
                _TranslateContentToLanguage = value;
                OnPropertyChanged("TranslateContentToLanguage");
            }
        }

        #endregion

        public Customer GetEditModel()
        {
            // MemberwiseClone copies every field without running a constructor. The fields here
            // are strings, enums, bools and nullable structs, so assigning to the copy's
            // properties leaves the original untouched. Any reference fields declared in BaseModel
            // are shared, not copied.
            return (Customer)this.MemberwiseClone();
        }
    }
}
