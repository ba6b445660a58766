/*
 * Makes sure the WebView2 runtime is present and runs the installer when it is missing.
 * IsProgressInning stays true while the install runs. IsInstallWebView2 ends true when the runtime
 * was already found or the installer reports success.
 */
using Serilog;
using System.Threading.Tasks;
using System.Windows;

public sealed partial class WebView2SetupViewModel : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
{
    /// <summary>
    /// The toolkit generates the IsProgressInning property from this field, raising change
    /// notifications.
    /// </summary>
    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
    private bool isProgressInning;

    /// <summary>
    /// A plain setter with no change notification.
    /// </summary>
    public bool IsInstallWebView2 { get; set; }

    private void startProgress(bool isInning)
    {
        this.IsProgressInning = isInning;
    }

    public async Task EnsureWebView2Async()
    {
        if (WebViewChecker.IsWebView2Available())
            this.IsInstallWebView2 = true;
        else
        {
            Log.Information("Going to install WebView2");
            this.startProgress(true);
            this.IsInstallWebView2 = await WebViewChecker.RunInstallerAsync();
            if (this.IsInstallWebView2)
            {
                Log.Information("Install WebView2 completed");
            }
            else
            {
                Log.Warning("Install WebView2 fail");
            }
            // Cleared after both success and failure.
            this.startProgress(false);
        }
    }
}
