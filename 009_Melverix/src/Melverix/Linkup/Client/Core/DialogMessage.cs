/*
 * Carries one message of a dialogue session: the session id, its type, the original text and its
 * language, and an optional translation with its language. It also holds staff and customer ids,
 * the sent time, a serial number, a removed flag and the staff and customer context objects. Every
 * property is a plain backing field with no OnPropertyChanged call, so changes made after binding
 * are stored without notification. Nothing here checks that the fields agree with one another.
 */
using Melverix.Linkup.Infrastructure;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class DialogMessage : BaseModel
    {
        #region Property SessionId

        private Guid _SessionId;
        public Guid SessionId
        {
            get { return _SessionId; }
            set
            {
                _SessionId = value;
            }
        }

        #endregion

        #region Property Type

        private EnumDialogType _Type;
        public EnumDialogType Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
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

        #region Property Translated

        /// <summary>
        /// Nothing ties this flag to TranslatedContent or TranslatedContentLanguage. Code that sets
        /// a translation has to set all three, so that readers testing only the flag see matching
        /// text.
        /// </summary>
        private bool _Translated;
        public bool Translated
        {
            get { return _Translated; }
            set
            {
                _Translated = value;
            }
        }

        #endregion

        #region Property TranslatedContent

        private string _TranslatedContent;
        public string TranslatedContent
        {
            get { return _TranslatedContent; }
            set
            {
                _TranslatedContent = value;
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
            }
        }

        #endregion

        #region Property TranslatedContentLanguage

        private string _TranslatedContentLanguage;
        public string TranslatedContentLanguage
        {
            get { return _TranslatedContentLanguage; }
            set
            {
                _TranslatedContentLanguage = value;
            }
        }

        #endregion

        #region Property StaffId

        /// <summary>
        /// Both ids are nullable and set independently, so a message can carry either, both or
        /// neither. Nothing here enforces one.
        /// </summary>
        private Guid? _StaffId;
        public Guid? StaffId
        {
            get { return _StaffId; }
            set
            {
                _StaffId = value;
            }
        }

        #endregion

        #region Property CustomerId

        private Guid? _CustomerId;
        public Guid? CustomerId
        {
            get { return _CustomerId; }
            set
            {
                _CustomerId = value;
            }
        }

        #endregion

        #region Property SentTime

        /// <summary>
        /// This is non-nullable, so a message whose time was never set reports DateTime.MinValue.
        /// </summary>
        private DateTime _SentTime;
        public DateTime SentTime
        {
            get { return _SentTime; }
            set
            {
                _SentTime = value;
            }
        }

        #endregion

        #region Property SerialNumber

        /// <summary>
        /// Defaults to 0 and is never assigned or incremented here. Any ordering by this number
        /// depends on whoever fills it.
        /// </summary>
        private int _SerialNumber;
        public int SerialNumber
        {
            get { return _SerialNumber; }
            set
            {
                _SerialNumber = value;
            }
        }

        #endregion

        #region Property Removed

        /// <summary>
        /// A flag only: setting it leaves the message object and all its content in place.
        /// </summary>
        private bool _Removed;
        public bool Removed
        {
            get { return _Removed; }
            set
            {
                _Removed = value;
            }
        }

        #endregion

        #region Property StaffContext

        /// <summary>
        /// Held by reference, so the message and whoever supplied the context share one object.
        /// Changes to that object show through both.
        /// </summary>
        private StaffContext _StaffContext;
        public StaffContext StaffContext
        {
            get { return _StaffContext; }
            set
            {
                _StaffContext = value;
            }
        }

        #endregion

        #region Property CustomerContext

        private CustomerContext _CustomerContext;
        public CustomerContext CustomerContext
        {
            get { return _CustomerContext; }
            set
            {
                _CustomerContext = value;
            }
        }

        #endregion

    }
}
