/*
 * Describes one image with an id, an external id, a height and a url, each a settable field-backed
 * property with no checks.
 */
namespace Obsalin
{
	public class OlxUserImages
	{
		#region external_id
		
		string _externalId;
		public string external_id { get => _externalId; set => _externalId = value; }
		#endregion
		
		#region height
		
		int _height;
		public int height { get => _height; set => _height = value; }
		#endregion
		
		#region id
		
		long _id;
		public long id { get => _id; set => _id = value; }
		#endregion
		
		#region url
		
		string _url;
		public string url { get => _url; set => _url = value; }
		#endregion
	}
}
