namespace Obsalin
{
    /// <summary>
    /// Calon lead yang perlu divalidasi.
    /// </summary>
    public class LeadTarget
    {
    }
}
