// Stand-in for the product's hidden string decoder, which is not in this source: it decodes
// nothing and hands each string on as it is stored.
namespace Obsalin
{
    public static class Module1
    {
        public static string SERT(string stored, int key) => stored;
    }
}
