using System;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MaterialDesignThemes.Wpf;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Serilog;

public sealed partial class LiveStreamViewModel : ObservableObject
{
    /// <summary>
    /// The view assigns this before InitializeWebViewAsync runs. With no view set, initialization
    /// does nothing.
    /// </summary>
    private WebView2 _webView;
    public WebView2 WebView
    {
        get => _webView;
        set
        {
            _webView = value;
        }
    }

    private readonly DialogService _douyinApi;
    private readonly IRefreshable _activation;
    private ActivationViewModel _licenseValidator;

    /// <summary>
    /// The login page URL is set here, so the bound browser opens it as soon as it is created.
    /// </summary>
    public LiveStreamViewModel(ActivationViewModel licenseValidator, DialogService douyinApi, ISnackbarMessageQueue snackbarMessageQueue, IRefreshable activation)
    {

        Source = "https://live.tiktok.com/login/qrcode";
        _licenseValidator = licenseValidator;
        _activation = activation;

        _douyinApi = douyinApi;

        SnackbarMessageQueue = snackbarMessageQueue;


    }


    public async Task InitializeWebViewAsync()
    {
        if (WebView != null)
        {
            // Subscribe before EnsureCoreWebView2Async. This is the only place the filter,
            // handlers and settings are applied, and a handler added after initialization finishes
            // would never run.
            WebView.CoreWebView2InitializationCompleted += (s, e) =>
             {
                 if (e.IsSuccess)
                 {
                     // This filter only lets WebResourceRequested fire for room-create URLs.
                     // WebResourceResponseReceived is not filtered and fires for every response.
                     string filter = "https://webcast.tiktok.com/webcast/room/create/*";
                     WebView.CoreWebView2.AddWebResourceRequestedFilter(filter, CoreWebView2WebResourceContext.All);

                     WebView.CoreWebView2.WebResourceRequested += OnWebResourceRequestedAsync;
                     WebView.CoreWebView2.WebResourceResponseReceived += OnWebResourceResponseReceivedAsync;


                     WebView.CoreWebView2.Settings.IsBuiltInErrorPageEnabled = false; // 禁用内置错误页面  
                     WebView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false; // 禁用默认的上下文菜单  
                     WebView.CoreWebView2.Settings.AreDevToolsEnabled = false; // 禁用开发者工具  
                     WebView.CoreWebView2.Settings.IsScriptEnabled = true; // 启用或禁用脚本 

                     // A fixed mobile browser user agent, so the site serves the page layout that
                     // the hide script in HideQrLoginElementsAsync expects.
                     string userAgent = "Mozilla/5.0 (Linux; Android 12; SAMSUNG SM-S908B) AppleWebKit/537.36 (KHTML, like Gecko) SamsungBrowser/21.0 Chrome/110.0.5481.154 Mobile Safari/537.36";
                     WebView.CoreWebView2.Settings.UserAgent = userAgent;

                     WebView.CoreWebView2.IsMuted = true;

                     Log.Debug(@"Webview2初始化完成");
                 }
             };

            await WebView.EnsureCoreWebView2Async();

            // These are added after the await because CoreWebView2 is null until initialization
            // completes.
            WebView.CoreWebView2.NewWindowRequested += WebView_CoreWebView2NewWindowRequested;
            WebView.NavigationCompleted += WebView_NavigationCompleted;

            WebView.CoreWebView2.NavigationStarting += (sender, args) =>
            {
            };
        }


    }



    /// <summary>
    /// This runs after every successful navigation, including reloads, so the login page is trimmed
    /// again each time.
    /// </summary>
    private async void WebView_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        if (e.IsSuccess)
        {
            await HideQrLoginElementsAsync();
        }
    }

    /// <summary>
    /// Popups open in the same embedded view instead of a separate window, which would not carry
    /// these handlers.
    /// </summary>
    private void WebView_CoreWebView2NewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
    {
        e.Handled = true;
        WebView.Source = new Uri(e.Uri);
    }

    /// <summary>
    /// The async void handler must never throw. The catch below logs every failure from the four
    /// response parsers.
    /// </summary>
    private async void OnWebResourceResponseReceivedAsync(object sender, CoreWebView2WebResourceResponseReceivedEventArgs e)
    {
        var uriString = e.Request.Uri;
        var response = e.Response;

        // Only 200 responses are parsed. Redirects and error bodies are skipped without any log
        // entry.
        if (response != null && response.StatusCode == 200)
        {

            try
            {
                // The branches are matched in order and each response goes to at most one parser.
                // The first branch uses a prefix match and the others use a substring match.
                if (uriString.StartsWith("https://sso.douyin.com/check_qrconnect/"))
                {
                    await GetQrCodeCheckResultAsync(response);
                }
                else if (uriString.Contains("https://webcast.tiktok.com/webcast/wallet_api/diamond_buy"))
                {
                    await GetTitokInfoAsync(response);
                }
                else if (uriString.Contains("https://webcast.tiktok.com/webcast/room/create/"))
                {
                    await GetBroadCastStatusWebCodeAsync(response);
                }
                else if (uriString.Contains("https://webcast.tiktok.com/webcast/room/check_alive"))
                {
                    await GetLiveRoomStateAsync(response);
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error("获取直播串流码时出现异常:" + ex.Message);
            }
        }


    }

    /// <summary>
    /// Going back to the login page always shows the browser first. If an account name was already
    /// captured, the browser is hidden again behind the placeholder image and notice.
    /// </summary>
    [RelayCommand]
    private void Reload()
    {
        // Reload can be called before the browser is ready, for example from
        // GetLiveRoomStateAsync, so this guard is needed.
        if (WebView == null || WebView.CoreWebView2 == null)
        {
            return;
        }
        IsWebViewVisible = true;
        WebView.CoreWebView2.Navigate("https://live.tiktok.com/login/qrcode");
        Serilog.Log.Debug("重新刷新webview2");
        if (!string.IsNullOrEmpty(UserName))
        {
            IsQrCodeVisible = true;
            IsWebViewVisible = false;
            QrCodeImage = new BitmapImage(new Uri(@"pack://application:,,,/Resources/qrcode.png"));
            TitokLoginStatus = "该帐号已在串流助手登录,请先停播并重新登录串流助手所使用的同一账户和密码";
            SnackbarMessageQueue.Enqueue("该IP已在串流助手登陆,请先停播并重新登陆串流助手所使用的同一账户");
        }
    }
}
