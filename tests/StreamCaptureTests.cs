using System;
using Xunit;

public class StreamCaptureTests
{
    private readonly DialogService service = new DialogService();

    [Fact]
    public void RoomCreateResponseGivesServerKeyAndRtmpsUrl()
    {
        const string body = "{\"data\":{\"stream_url\":{\"rtmp_push_url\":\"rtmp://push.example/game/stream-42?expire=1&sign=ab\","
            + "\"push_urls\":[\"rtmps://push.example/game/stream-42?expire=1\",\"rtmps://backup.example/game/stream-42\"]}},\"status_code\":0}";

        ActivationInfo? info = service.GetRtmpUrlList(body);
        (string server, string pushKey) = StreamUrlParser.GetServerAndStreamKeyFromPushUrl(info!.GetLicenseCode());

        Assert.Equal("rtmp://push.example/game", server);
        Assert.Equal("stream-42?expire=1&sign=ab", pushKey);
        Assert.Equal("rtmps://push.example/game/stream-42?expire=1", info.Features[0]);
    }

    [Fact]
    public void PushUrlSplitsAtLastSlashBeforeQuery()
    {
        Assert.Equal(("rtmp://push.example/game", "stream-1"), StreamUrlParser.GetServerAndStreamKeyFromPushUrl("rtmp://push.example/game/stream-1"));
        Assert.Equal(("rtmp://push.example/game", "stream-1?next=a/b"), StreamUrlParser.GetServerAndStreamKeyFromPushUrl("rtmp://push.example/game/stream-1?next=a/b"));
    }

    [Fact]
    public void ResponseWithoutPushUrlGivesNoInfo()
    {
        Assert.Null(service.GetRtmpUrlList("{\"data\":{\"message\":\"error\",\"prompts\":\"room not created\"},\"status_code\":30003}"));
        Assert.Null(service.GetRtmpUrlList("{\"data\":{\"stream_url\":{\"push_urls\":[]}},\"status_code\":0}"));
        Assert.Null(service.GetRtmpUrlList("{\"data\":{\"stream_url\":{\"rtmp_push_url\":\"rtmp://push.example/game/s\"}}}")!.Features);
    }

    [Fact]
    public void QrCheckAndWalletResponsesGiveImageAndAccountName()
    {
        Assert.Equal("iVBORw0KGgo=", service.GetConfrimURL("{\"data\":{\"qrcode\":\"iVBORw0KGgo=\",\"status\":\"1\"},\"error_code\":0}"));
        Assert.Null(service.GetConfrimURL("{\"data\":{\"status\":\"5\"},\"error_code\":0}"));
        Assert.Equal("streamer01", service.GetUserName("{\"data\":{\"user\":{\"display_id\":\"streamer01\",\"nickname\":\"Streamer\"}}}"));
        Assert.Equal(string.Empty, service.GetUserName("{\"data\":{},\"status_code\":0}"));
    }

    [Fact]
    public void CheckAliveResponseTellsRoomStateOrMissingCookies()
    {
        Assert.True(service.DecryptCodeLive("{\"data\":[{\"alive\":false,\"room_id_str\":\"6\"},{\"alive\":true,\"room_id_str\":\"7\"}],\"status_code\":0}"));
        Assert.False(service.DecryptCodeLive("{\"data\":[{\"alive\":false,\"room_id_str\":\"7\"}],\"status_code\":0}"));
        Assert.False(service.DecryptCodeLive("{\"data\":[],\"status_code\":0}"));

        Exception error = Assert.Throws<Exception>(() => service.DecryptCodeLive("{\"data\":{\"message\":\"login required\"},\"status_code\":20003}"));
        Assert.Contains("未检测到抖音登陆cookies", error.Message);
    }
}
