using System;

namespace Jalnora.Gam.Packager.UI
{
    public delegate void PackageCompletedEventHandler(object sender, PackageCompletedEventArgs e);

    /// <summary>
    /// The end of a package export, raised by ManagerUI.PackageCompleted.
    /// </summary>
    public class PackageCompletedEventArgs : EventArgs
    {
        public bool Canceled { get; set; }
        public bool Success { get; set; }
        public string FinishMessage { get; set; }
        public string OutputFilePath { get; set; }
        public TimeSpan TimeDuration { get; set; }
    }
}
