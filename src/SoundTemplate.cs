/// <summary>
/// Keeps CSV text to read, and SetSerializeCsv resets the initialized flag.
/// </summary>
public class SoundTemplate
{
    protected static string sCSV = string.Empty;
    protected static bool sInitialized = false;
    public static void SetSerializeCsv(string csv)
    {
        sCSV = csv;
        sInitialized = false;
    }
}
