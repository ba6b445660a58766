// Stand-in for Autoupdater.NET's mandatory-update details; NuGet does not serve the package here.
namespace AutoUpdaterDotNET
{
    public sealed class MandatoryInfo
    {
        public bool Value { get; set; }

        public string MinimumVersion { get; set; } = string.Empty;
    }
}
