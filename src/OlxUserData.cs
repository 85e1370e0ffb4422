/*
 * Stores a user's profile as settable properties, each backed by a private field with no logic in
 * its accessors. It links to OlxUserImages through images and to OlxShowroomAddress through
 * showroom_address. Both references start null, as do the strings, while the flags start false and
 * id starts at zero.
 */
namespace Obsalin
{
    public class OlxUserData
	{
		#region about
		
		string _about;
		public string about { get => _about; set => _about = value; }
		#endregion
		
		#region anonymous
		
		bool _anonymous;
		public bool anonymous { get => _anonymous; set => _anonymous = value; }
		#endregion
		
		#region has_phone
		
		bool _hasPhone;
		public bool has_phone { get => _hasPhone; set => _hasPhone = value; }
		#endregion
		
		#region id
		
		int _id;
		public int id { get => _id; set => _id = value; }
		#endregion
		
		#region images
		
		/// <summary>
		/// The array may be null or empty, so callers must check before indexing it.
		/// </summary>
		OlxUserImages[] _images;
		public OlxUserImages[] images { get => _images; set => _images = value; }
		#endregion
		
		#region is_banned
		
		bool _isBanned;
		public bool is_banned { get => _isBanned; set => _isBanned = value; }
		#endregion
		
		#region is_business
		
		bool _isBusiness;
		public bool is_business { get => _isBusiness; set => _isBusiness = value; }
		#endregion
		
		#region is_phone_visible
		
		bool _isPhoneVisible;
		public bool is_phone_visible { get => _isPhoneVisible; set => _isPhoneVisible = value; }
		#endregion
		
		#region lang
		
		string _lang;
		public string lang { get => _lang; set => _lang = value; }
		#endregion
		
		#region locations
		
		/// <summary>
		/// Typed as object, so its shape isn't fixed here; readers must cast or inspect it at run
		/// time.
		/// </summary>
		object _locations;
		public object locations { get => _locations; set => _locations = value; }
		#endregion
		
		#region name
		
		string _name;
		public string name { get => _name; set => _name = value; }
		#endregion
		
		#region name_provided
		
		bool _nameProvided;
		public bool name_provided { get => _nameProvided; set => _nameProvided = value; }
		#endregion
		
		#region phone
		
		/// <summary>
		/// Phone is stored apart from has_phone and is_phone_visible, and nothing here keeps the
		/// three consistent.
		/// </summary>
		string _phone;
		public string phone { get => _phone; set => _phone = value; }
		#endregion
		
		#region showroom_address
		
		OlxShowroomAddress _showroomAddress;
		public OlxShowroomAddress showroom_address { get => _showroomAddress; set => _showroomAddress = value; }
		#endregion
		
		#region verification_status
		
		string _verificationStatus;
		public string verification_status { get => _verificationStatus; set => _verificationStatus = value; }
		#endregion
	}
}
