/*
 * Carries one user record. It holds text fields such as about, name, lang, phone and
 * verification_status, and flags such as anonymous, has_phone, is_banned, is_business,
 * is_phone_visible and name_provided. It also holds an int id, an OlxUserImages array, an
 * OlxShowroomAddress and an untyped locations value. Every property is a plain get/set over an
 * underscore-prefixed field with no checks. Unset references stay null, unset flags stay false and
 * id stays 0. Code binding by member name sees the snake_case property names, not the field names.
 */
namespace Obsalin
{
    using System.Diagnostics;

    public class EthiopiapropertycentreUserData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _about;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _anonymous;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _hasPhone;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _id;
        /// <summary>
        /// The array reference is stored as given, so later changes made through another reference
        /// to the same array show here. The value may also be null or empty.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxUserImages[] _images;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isBanned;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isBusiness;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isPhoneVisible;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lang;
        /// <summary>
        /// Typed object, so any value is kept without a fixed shape. Readers must test its runtime
        /// type before using it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _locations;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _nameProvided;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phone;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxShowroomAddress _showroomAddress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _verificationStatus;
        
        public string about
        {
            get => _about;
            set => _about = value;
        }

        public bool anonymous
        {
            get => _anonymous;
            set => _anonymous = value;
        }

        /// <summary>
        /// has_phone, is_phone_visible and phone are set independently. Nothing here ties them
        /// together, so phone can be null while has_phone is true.
        /// </summary>
        public bool has_phone
        {
            get => _hasPhone;
            set => _hasPhone = value;
        }

        public int id
        {
            get => _id;
            set => _id = value;
        }

        public OlxUserImages[] images
        {
            get => _images;
            set => _images = value;
        }

        public bool is_banned
        {
            get => _isBanned;
            set => _isBanned = value;
        }

        public bool is_business
        {
            get => _isBusiness;
            set => _isBusiness = value;
        }

        public bool is_phone_visible
        {
            get => _isPhoneVisible;
            set => _isPhoneVisible = value;
        }

        public string lang
        {
            get => _lang;
            set => _lang = value;
        }

        public object locations
        {
            get => _locations;
            set => _locations = value;
        }

        public string name
        {
            get => _name;
            set => _name = value;
        }

        public bool name_provided
        {
            get => _nameProvided;
            set => _nameProvided = value;
        }

        public string phone
        {
            get => _phone;
            set => _phone = value;
        }

        public OlxShowroomAddress showroom_address
        {
            get => _showroomAddress;
            set => _showroomAddress = value;
        }

        public string verification_status
        {
            get => _verificationStatus;
            set => _verificationStatus = value;
        }
    }
}
