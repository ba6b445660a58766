using System.Windows.Media.Imaging;
using CommunityToolkit.Mvvm.ComponentModel;
using MaterialDesignThemes.Wpf;

public partial class LiveStreamViewModel
{
    [ObservableProperty]
    private string _source;

    [ObservableProperty]
    private ISnackbarMessageQueue _snackbarMessageQueue;

    [ObservableProperty]
    private BitmapImage _qrCodeImage;

    /// <summary>
    /// Starts enabled. GetLiveRoomStateAsync sets it true again but never disables it.
    /// </summary>
    [ObservableProperty] private bool _isEnableGetPushStreamCode = true;

    [ObservableProperty]
    private string _snackbarMessage;

    [ObservableProperty]
    private bool _isQrCodeVisible;

    [ObservableProperty]
    private bool _isProgressInning;


    /// <summary>
    /// RtmpUrl, RtmpsServer and RtmpsPushKey are never assigned here. Only RtmpServer, PushKey and
    /// RtmpsUrl receive values.
    /// </summary>
    [ObservableProperty]
    private string _rtmpUrl;

    [ObservableProperty]
    private string _rtmpServer;

    [ObservableProperty]
    private string _pushKey;


    [ObservableProperty]
    private string _rtmpsUrl;

    [ObservableProperty]
    private string _rtmpsServer;

    [ObservableProperty]
    private string _rtmpsPushKey;

    /// <summary>
    /// Once this is non-empty, the login reload paths are blocked and GetPushUrl can navigate.
    /// </summary>
    [ObservableProperty]
    private string _userName;

    [ObservableProperty]
    private string _titokLoginStatus = "请连续扫两次登录,需要发送消息给粉丝为合格。如果提示二维码已过期,请重试扫码!";

    [ObservableProperty]
    private bool _isKeepLoginStatus = true;

    /// <summary>
    /// Reload and GetPushUrl switch this to move between the browser and the QR placeholder.
    /// </summary>
    [ObservableProperty]
    private bool _isWebViewVisible = true;
}
