using System;
using System.Linq;
using System.Text.Json;

/// <summary>
/// Reads the live-streaming site's JSON responses that LiveStreamViewModel captures in the
/// browser.
/// </summary>
public sealed class DialogService
{
    /// <summary>
    /// Room-create response: the RTMP push URL as the licence code and the RTMPS push URLs as
    /// Features; null when the response holds no push URL.
    /// </summary>
    internal ActivationInfo? GetRtmpUrlList(string response)
    {
        using JsonDocument document = JsonDocument.Parse(response);
        JsonElement? pushUrl = Find(document.RootElement, "data", "stream_url", "rtmp_push_url");
        if (pushUrl?.ValueKind != JsonValueKind.String)
        {
            return null;
        }
        ActivationInfo info = new ActivationInfo();
        info.SetLicenseCode(pushUrl.Value.GetString()!);
        JsonElement? pushUrls = Find(document.RootElement, "data", "stream_url", "push_urls");
        if (pushUrls?.ValueKind == JsonValueKind.Array && pushUrls.Value.GetArrayLength() > 0)
        {
            info.Features = pushUrls.Value.EnumerateArray().Select(url => url.GetString()!).ToArray();
        }
        return info;
    }

    /// <summary>
    /// QR check response: the base64 image in data.qrcode, or null.
    /// </summary>
    public string? GetConfrimURL(string response)
    {
        using JsonDocument document = JsonDocument.Parse(response);
        JsonElement? qrcode = Find(document.RootElement, "data", "qrcode");
        return qrcode?.ValueKind == JsonValueKind.String ? qrcode.Value.GetString() : null;
    }

    /// <summary>
    /// Wallet response: the account's display_id, or empty.
    /// </summary>
    public string GetUserName(string response)
    {
        using JsonDocument document = JsonDocument.Parse(response);
        JsonElement? displayId = Find(document.RootElement, "data", "user", "display_id");
        return displayId?.ValueKind == JsonValueKind.String ? displayId.Value.GetString()! : string.Empty;
    }

    /// <summary>
    /// Check-alive response: whether a room is alive. A non-zero status_code means the request
    /// came without sign-in cookies.
    /// </summary>
    public bool DecryptCodeLive(string response)
    {
        using JsonDocument document = JsonDocument.Parse(response);
        JsonElement? status = Find(document.RootElement, "status_code");
        if (status?.ValueKind == JsonValueKind.Number && status.Value.GetInt64() != 0)
        {
            throw new Exception("未检测到抖音登陆cookies,状态码:" + status.Value.GetInt64());
        }
        JsonElement? rooms = Find(document.RootElement, "data");
        return rooms?.ValueKind == JsonValueKind.Array
            && rooms.Value.EnumerateArray().Any(room => Find(room, "alive")?.ValueKind == JsonValueKind.True);
    }

    private static JsonElement? Find(JsonElement element, params string[] path)
    {
        foreach (string name in path)
        {
            if (element.ValueKind != JsonValueKind.Object || !element.TryGetProperty(name, out element))
            {
                return null;
            }
        }
        return element;
    }
}
