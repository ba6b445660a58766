// Stand-in for Autoupdater.NET's update-check event delegate; NuGet does not serve the package here.
namespace AutoUpdaterDotNET
{
    public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);
}
