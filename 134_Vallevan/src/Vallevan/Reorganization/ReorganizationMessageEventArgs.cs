namespace Vallevan.Reorganization
{
    using System;

    /// <summary>
    /// A message a reorganization reports while it runs.
    /// </summary>
    public class ReorganizationMessageEventArgs : EventArgs
    {
        public ReorganizationMessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
