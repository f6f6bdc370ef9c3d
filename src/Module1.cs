// The program hides some of its own strings: each one is handed to SERT as it stands in the code. By this
// project's rule they are not decoded: SERT returns the text that it is given.
namespace Obsalin
{
    public static class Module1
    {
        public static string SERT(string text, int key)
        {
            return text;
        }
    }
}
