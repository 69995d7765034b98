namespace Jalnora.Common.Security
{
    /// <summary>
    /// What the credentials dialog shows: its caption and the message above the fields.
    /// </summary>
    public class CredentialsDialogSettings
    {
        public string Name { get; set; }
        public string Message { get; set; }
    }
}
