namespace Obsalin
{
    /// <summary>
    /// Konfigurasi peledakan untuk sebuah sesi.
    /// </summary>
    public class AppSettings
    {
    }
}
