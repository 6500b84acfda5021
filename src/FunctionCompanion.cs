namespace BlocklyAts
{
    /// <summary>
    /// Holds the functions that a program defines; this one defines none.
    /// </summary>
    public class FunctionCompanion
    {
    }
}
