// Stand-in: the class through which Language/*.Designer.cs and TransferDataHelper look up the
// strings that the code hides. It decodes nothing: it hands back the number it is given as text.
namespace ECo8dAxFuP8Y8VDWW5
{
    internal class c
    {
        internal static string Ygi2Fh0hm(int n)
        {
            return n.ToString();
        }
    }
}
