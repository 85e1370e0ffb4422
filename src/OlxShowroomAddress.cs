/*
 * Holds address fields as settable strings with no checks, so any may be null or empty.
 */
namespace Obsalin
{
	public class OlxShowroomAddress
	{
		public string Pincode
		{
			get;
			set;
		}

		public string addressLine1
		{
			get;
			set;
		}

		public string addressLine2
		{
			get;
			set;
		}

		public string locality
		{
			get;
			set;
		}

		public string city
		{
			get;
			set;
		}

		public string state
		{
			get;
			set;
		}

		/// <summary>
		/// Coordinates stay as text; nothing here parses or range-checks them.
		/// </summary>
		public string latitude
		{
			get;
			set;
		}

		public string longitude
		{
			get;
			set;
		}

	}
}
