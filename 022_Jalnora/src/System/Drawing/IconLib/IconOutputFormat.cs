namespace System.Drawing.IconLib
{
    /// <summary>
    /// The Windows versions an icon is made for; Vista icons keep their large image PNG-encoded.
    /// </summary>
    [Flags]
    [Author("Doe, Jane")]
    public enum IconOutputFormat
    {
        None = 0,
        Vista = 1,
        WinXP = 2
    }
}
