using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Web.WebView2.Core;
using Serilog;

public partial class LiveStreamViewModel
{
    public async Task ReconnectAsync()
    {
        // Only acts when the WebView2 runtime is missing. It installs the runtime and shows
        // progress while the installer runs.
        if (!WebViewChecker.IsWebView2Available())
        {
            Log.Warning("登录状态无效或已过期,重新加载扫描登录页面");

            SetProgressInning(true);
            await WebViewChecker.RunInstallerAsync();
            Log.Warning("重新加载抖音扫码登录页面成功!");

            SetProgressInning(false);
        }
    }

    private void SetProgressInning(bool isProgressInning)
    {
        IsProgressInning = isProgressInning;
    }

    /// <summary>
    /// WebView must already be assigned, because only CoreWebView2 is checked for null here.
    /// </summary>
    [RelayCommand]
    private async Task ExecuteQRCodeLoginScriptAsync()
    {
        if (WebView.CoreWebView2 != null)
        {
            // Once an account name is known, a reload is refused, so the captured account stays in
            // place.
            if (!string.IsNullOrEmpty(UserName))
            {
                SnackbarMessageQueue.Enqueue("该IP已在串流助手登陆,请先停播并重新登陆串流助手所使用的同一账户");
                return;
            }

            Log.Information(@"登录时刷新扫码登陆页面");
            await HideQrLoginElementsAsync();
            // The one-second pause lets the hide script apply before the page reloads.
            await Task.Delay(1000);

            await WebView.CoreWebView2.ExecuteScriptAsync(@"location.reload();");
        }
    }

    private async Task GetLiveRoomStateAsync(CoreWebView2WebResourceResponseView response)
    {
        try
        {
            Log.Information(@"开始获取cookies中...");
            // The response body is read in full as text before it is parsed.
            string cookieValue = new StreamReader(await response.GetContentAsync()).ReadToEnd();
            Log.Information("获取直播房间状态: " + cookieValue);
            // On success the captured values are kept. The view returns to the login page, and the
            // browser is then hidden behind the placeholder.
            if (_douyinApi.DecryptCodeLive(cookieValue))
            {
                Log.Information(@"获取直播房间状态成功...");
                IsEnableGetPushStreamCode = true;
                Reload();
                IsWebViewVisible = false;
                QrCodeImage = new BitmapImage(new Uri(@"pack://application:,,,/Resources/qrcode.png"));
                TitokLoginStatus = "该帐号已在串流助手登录,请先停播并重新登录串流助手所使用的同一账户和密码";
                SnackbarMessageQueue.Enqueue("该IP已在串流助手登陆,请先停播并重新登陆串流助手所使用的同一账户");
            }
            else
            {
                Log.Information(@"获取直播房间状态失败...");
            }
        }
        catch (Exception ex)
        {
            // Exceptions carrying this message are rethrown with the message only. All others
            // include the full exception text.
            if (ex.Message.Contains("未检测到抖音登陆cookies"))
            {
                throw new Exception(@"获取直播房间状态时出现异常," + ex.Message);
            }
            throw new Exception(@"获取直播房间状态时出现异常," + ex);
        }
    }

    private async Task GetBroadCastStatusWebCodeAsync(CoreWebView2WebResourceResponseView response)
    {
        Log.Information(@"开始获取响应中...");
        try
        {
            string responseContent = new StreamReader(await response.GetContentAsync()).ReadToEnd();

            ActivationInfo? rtmpUrlList = _douyinApi.GetRtmpUrlList(responseContent);
            // Nothing is written to RtmpServer or PushKey unless a non-empty push URL is found.
            // Earlier values stay when a response has none.
            if (rtmpUrlList != null && !string.IsNullOrEmpty(rtmpUrlList.GetLicenseCode()))
            {
                string pushUrl = rtmpUrlList.GetLicenseCode();

                // Only the first entry of Features is used as the RTMPS URL.
                if (rtmpUrlList.Features != null && Enumerable.Count(rtmpUrlList.Features) > 0)
                {
                    RtmpsUrl = rtmpUrlList.Features[0];
                }

                (string server, string pushKey) = StreamUrlParser.GetServerAndStreamKeyFromPushUrl(pushUrl);
                RtmpServer = server;
                PushKey = pushKey;
                SnackbarMessageQueue.Enqueue("获取推流地址和推流码成功!");
            }

            // The progress indicator clears even when no push URL was found.
            IsProgressInning = false;
            Log.Information(@"获取下播直播间回调信息成功:" + response.StatusCode);
        }
        catch (Exception)
        {
            throw new Exception(@"获取包含的请求出错");
        }
    }

    private void OnWebResourceRequestedAsync(object sender, CoreWebView2WebResourceRequestedEventArgs e)
    {
    }
}
