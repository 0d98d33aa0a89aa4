namespace Obsalin
{
    /// <summary>
    /// Log kejadian dalam sebuah sesi.
    /// </summary>
    public class Log
    {
    }
}
