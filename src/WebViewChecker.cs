using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Serilog;

/// <summary>
/// Checks for the WebView2 runtime and installs it with Microsoft's Evergreen bootstrapper.
/// </summary>
public static class WebViewChecker
{
    private const string BootstrapperUrl = "https://go.microsoft.com/fwlink/p/?LinkId=2124703";

    /// <summary>
    /// A missing runtime, or a loader that cannot be loaded, counts as not available.
    /// </summary>
    public static bool IsWebView2Available()
    {
        try
        {
            return !string.IsNullOrEmpty(CoreWebView2Environment.GetAvailableBrowserVersionString());
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "WebView2 runtime not found");
            return false;
        }
    }

    /// <summary>
    /// Downloads and runs the bootstrapper silently; any failure is logged and gives false.
    /// </summary>
    public static async Task<bool> RunInstallerAsync()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".exe");
        try
        {
            using (HttpClient client = new HttpClient())
            {
                await File.WriteAllBytesAsync(path, await client.GetByteArrayAsync(BootstrapperUrl));
            }
            using (Process process = Process.Start(new ProcessStartInfo(path, "/silent /install") { UseShellExecute = true })!)
            {
                await process.WaitForExitAsync();
            }
            return IsWebView2Available();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "WebView2 install failed");
            return false;
        }
        finally
        {
            File.Delete(path);
        }
    }
}
