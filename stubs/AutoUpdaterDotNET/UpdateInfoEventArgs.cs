// Stand-in for Autoupdater.NET's update-check result; NuGet does not serve the package here.
using System;

namespace AutoUpdaterDotNET
{
    public sealed class UpdateInfoEventArgs : EventArgs
    {
        public Exception? Error { get; set; }

        public bool IsUpdateAvailable { get; set; }

        public string CurrentVersion { get; set; } = string.Empty;

        public Version? InstalledVersion { get; set; }

        public MandatoryInfo Mandatory { get; set; } = new MandatoryInfo();

        public string DownloadURL { get; set; } = string.Empty;
    }
}
