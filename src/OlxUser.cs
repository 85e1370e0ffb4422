/*
 * Wraps one OlxUserData under data, which stays null until assigned.
 */
namespace Obsalin
{
	public class OlxUser
	{
		public OlxUserData data { get; set; }
	}
}
