/*
 * Plain data holder for a request's url, id, text and type.
 */
namespace Obsalin
{
    public class RequestPost
    {
        public string url { get; set; }

        public string id { get; set; }

        public string text { get; set; }

        public string type { get; set; }
    }
}
