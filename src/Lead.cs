namespace Obsalin
{
    /// <summary>
    /// Hasil final yang bisa diexport.
    /// </summary>
    public class Lead
    {
    }
}
