/*
 * One result row: an id, a name, a phone, an address.
 */
namespace Obsalin
{
    public class Lead
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }

        public string Url { get; set; }
    }
}
