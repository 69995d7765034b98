namespace Jalnora.Common.Diagnostics
{
    public enum MessageLevel
    {
        Off,
        Error,
        Warning,
        Information,
        Info = Information
    }
}
