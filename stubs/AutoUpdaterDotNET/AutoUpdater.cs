// Stand-in for Autoupdater.NET, which NuGet does not serve here. Start reads a JSON update file
// ({"version", "url", "mandatory": {"value", "minVersion"}}) without blocking the UI and hands the
// result to CheckForUpdateEvent on the UI thread, or, with no handler, offers the update in its own
// message box. DownloadUpdate downloads the installer to a temporary file and starts it.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        private static readonly HttpClient httpClient = new HttpClient();

        public static bool TopMost { get; set; }

        public static bool Mandatory { get; set; }

        public static event CheckForUpdateEventHandler? CheckForUpdateEvent;

        /// <summary>
        /// Called on the UI thread; the awaits resume there, so the result is handled there.
        /// </summary>
        public static async void Start(string url)
        {
            UpdateInfoEventArgs args = await CheckAsync(url);
            if (CheckForUpdateEvent != null)
            {
                CheckForUpdateEvent(args);
                return;
            }
            if (args.Error != null || !args.IsUpdateAvailable)
            {
                return;
            }
            bool mandatory = Mandatory || args.Mandatory.Value;
            MessageBoxResult result = MessageBox.Show(
                $"Phiên bản mới {args.CurrentVersion} đã xuất hiện. Bạn đang sử dụng phiên bản {args.InstalledVersion}.",
                "Bản cập nhật mới",
                mandatory ? MessageBoxButton.OK : MessageBoxButton.YesNo,
                MessageBoxImage.Information,
                MessageBoxResult.None,
                TopMost ? MessageBoxOptions.DefaultDesktopOnly : MessageBoxOptions.None);
            if ((result == MessageBoxResult.OK || result == MessageBoxResult.Yes) && DownloadUpdate(args))
            {
                Application.Current.Shutdown();
            }
        }

        public static bool DownloadUpdate(UpdateInfoEventArgs args)
        {
            if (string.IsNullOrEmpty(args.DownloadURL))
            {
                return false;
            }
            Uri address = new Uri(args.DownloadURL);
            string path = Path.Combine(Path.GetTempPath(), Path.GetFileName(address.LocalPath));
            File.WriteAllBytes(path, httpClient.GetByteArrayAsync(address).GetAwaiter().GetResult());
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            return true;
        }

        private static async Task<UpdateInfoEventArgs> CheckAsync(string url)
        {
            UpdateInfoEventArgs args = new UpdateInfoEventArgs
            {
                InstalledVersion = Assembly.GetEntryAssembly()?.GetName().Version
            };
            try
            {
                using JsonDocument document = JsonDocument.Parse(await httpClient.GetStringAsync(url));
                JsonElement root = document.RootElement;
                args.CurrentVersion = root.GetProperty("version").GetString()!;
                args.DownloadURL = root.TryGetProperty("url", out JsonElement download) ? download.GetString()! : string.Empty;
                if (root.TryGetProperty("mandatory", out JsonElement mandatory))
                {
                    args.Mandatory.Value = mandatory.TryGetProperty("value", out JsonElement value) && value.GetBoolean();
                    args.Mandatory.MinimumVersion = mandatory.TryGetProperty("minVersion", out JsonElement minimum) ? minimum.GetString()! : string.Empty;
                }
                args.IsUpdateAvailable = new Version(args.CurrentVersion) > args.InstalledVersion;
            }
            catch (HttpRequestException ex)
            {
                args.Error = new WebException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
            return args;
        }
    }
}
