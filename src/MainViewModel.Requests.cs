using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using App.Installer;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Web.WebView2.Core;
using Serilog;
using MessageBox = System.Windows.MessageBox;

public partial class LiveStreamViewModel
{
    [RelayCommand]
    private void GetPushUrl()
    {
        // Most actions need the product to be activated first, so this check comes before any
        // state changes.
        if (_licenseValidator.LicenseStatus != LicenseStatus.Valid)
        {
            MessageBox.Show("此操作需要先激活串流助手,请先激活软件后再进行此操作!", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }
        // The browser is hidden and progress is shown even if no account name is set yet. In that
        // case nothing is navigated and progress is not cleared here.
        IsWebViewVisible = false;
        IsProgressInning = true;
        if (!string.IsNullOrEmpty(UserName))
        {

            string broadcastInfoUrl = "https://live.tiktok.com/login/qrcode/" + UserName;
            Uri? uri = null;
            // An account name that does not form a valid absolute URI ends the method quietly, and
            // progress stays visible.
            if (Uri.IsWellFormedUriString(broadcastInfoUrl, UriKind.Absolute))
            {
                uri = new Uri(broadcastInfoUrl);
            }
            if (uri == null)
            {
                return;
            }

            WebView.CoreWebView2.Navigate(uri.ToString());
            Log.Debug(@"开始导航至获取推流地址的页面...");
        }
    }


    [RelayCommand]
    private async Task ShowLogin()
    {
        await HideQrLoginElementsAsync();
    }



    private async Task HideQrLoginElementsAsync()
    {
        if (WebView.CoreWebView2 != null)
        {
            // The script indexes [0] of each class name without checking. If the page lacks any of
            // these elements, the script stops at the first missing one.
            string script = @"document.getElementsByClassName(""login-text-container-mt14Js"")[0].style.display = 'none';document.getElementsByClassName(""login-bottom-container-jKKNp9"")[0].style.display = 'none'; document.getElementsByClassName(""login-right-container-_m4Lky"")[0].style.height = ""calc(100%-20px)"";";
            await WebView.CoreWebView2.ExecuteScriptAsync(script);
        }
    }

    [RelayCommand]
    public async Task ClearCacheAsync()
    {
        if (WebView != null && WebView.CoreWebView2 != null)
        {
            // This clears cookies and all stored browsing data for the profile, which ends the
            // login session.
            await WebView.CoreWebView2.Profile.ClearBrowsingDataAsync();
            MessageBox.Show("已清除登录状态,如果还有登录校验的页面,请关闭软件后重新打开!", "提示", MessageBoxButton.OK, MessageBoxImage.Information);

        }
    }
    private async Task GetQrCodeCheckResultAsync(CoreWebView2WebResourceResponseView response)
    {
        Log.Information(@"开始获取响应中...");
        try
        {
            IsQrCodeVisible = true;

            // 获取响应内容  
            string responseContent = new StreamReader(await response.GetContentAsync()).ReadToEnd();

            // The parsed value is treated as base64 image data. Invalid base64 makes
            // FromBase64String throw, and that turns into the exception below.
            string qrCodeStatus = _douyinApi.GetConfrimURL(responseContent);
            QrCodeImage = CreateImageFromBase64(qrCodeStatus);
            Log.Information(@"获取抖音二维码校验状态成功...");
        }
        catch (Exception)
        {
            throw new Exception(@"校验抖音扫码登录结果时失败");
        }

    }

    private BitmapImage CreateImageFromBase64(string base64)
    {
        byte[] bytes = Convert.FromBase64String(base64);
        BitmapImage image = new BitmapImage();
        image.BeginInit();
        // The memory stream stays open because the image may read from it after EndInit.
        image.StreamSource = new MemoryStream(bytes);
        image.EndInit();
        return image;
    }



    private async Task GetTitokInfoAsync(CoreWebView2WebResourceResponseView response)
    {
        try
        {
            // 获取响应内容  
            string responseContent = new StreamReader(await response.GetContentAsync()).ReadToEnd();
            string username = _douyinApi.GetUserName(responseContent);

            // An empty account name leaves the previous one in place. The hide-and-reload step
            // still runs.
            if (!string.IsNullOrEmpty(username))
            {
                UserName = username;
                Log.Information(@"获取UserName成功:" + username);
            }

            Log.Information(@"开始执行隐藏扫码登录的模块...");
            await ExecuteQRCodeLoginScriptAsync();
            Log.Information(@"隐藏模块执行成功...");
        }
        catch (Exception)
        {
            throw new Exception(@"获取Titok信息失败");
        }
    }

    [RelayCommand]
    private void CopyServer()
    {
        if (_licenseValidator.LicenseStatus != LicenseStatus.Valid)
        {
            MessageBox.Show("此操作需要先激活串流助手,请先激活软件后再进行此操作!", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }
        try
        {
            // An empty value skips the copy without showing any message to the user.
            if (string.IsNullOrEmpty(RtmpServer))
            {
                return;
            }
            // Clipboard.SetText can throw if another process holds the clipboard, so the call sits
            // inside the try.
            Clipboard.SetText(RtmpServer);
            SnackbarMessageQueue.Enqueue("复制成功!", null, null, null, false, true, TimeSpan.FromSeconds(1));
        }
        catch (Exception ex)
        {
            SnackbarMessageQueue.Enqueue("复制推流地址失败:" + ex.Message);
            Log.Error("复制推流地址失败:" + ex);
        }
    }

    [RelayCommand]
    private void CopyPushKey()
    {
        if (_licenseValidator.LicenseStatus != LicenseStatus.Valid)
        {
            MessageBox.Show("此操作需要先激活串流助手,请先激活软件后再进行此操作!", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }
        try
        {
            if (string.IsNullOrEmpty(PushKey))
            {
                return;
            }
            Clipboard.SetText(PushKey);
            SnackbarMessageQueue.Enqueue("复制成功!", null, null, null, false, true, TimeSpan.FromSeconds(1));
        }
        catch (Exception ex)
        {
            SnackbarMessageQueue.Enqueue("复制推流码失败:" + ex.Message);
            Log.Error("复制推流码失败:" + ex);
        }
    }

    [RelayCommand]
    public void OpenActivationView()
    {
        // Opening activation rebuilds the activation view through the injected IRefreshable.
        _activation.Rebuild();
    }
}
