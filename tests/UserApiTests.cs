/*
 * Starts the SignInServer program in-process once per test class on a free loopback port, then
 * checks login, refresh, user info, verification codes, error-code mapping and a rejected password
 * through IUserApi and UserRemote.
 */
using SignIn.Entity.RemoteApiRequest;
using SignIn.Remote.Interface.WebApiClient;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using WebApiClient;
using Xunit;

public class Server
{
    public readonly string Url;

    public Server()
    {
        // Port 0 lets the OS pick a free port; the listener is stopped so the server can bind that
        // address.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Url = "http://" + listener.LocalEndpoint;
        listener.Stop();
        // A background thread keeps the server from blocking the constructor or holding the test
        // process open.
        new Thread(() => Assembly.Load("SignInServer").EntryPoint.Invoke(null, [new[] { "--urls", Url }])) { IsBackground = true }.Start();
        using var client = new HttpClient();
        // Waits up to 100 tries of 100 ms for any answer; an HTTP error status also ends the wait,
        // since GetAsync throws only when the request itself fails.
        for (var i = 0; i < 100; i++)
            try { client.GetAsync(Url).Wait(); break; } catch { Thread.Sleep(100); }
    }
}

public class UserApiTests(Server server) : IClassFixture<Server>
{
    private IUserApi Api() => HttpApi.Create<IUserApi>(server.Url);

    [Fact]
    public async Task LoginRefreshAndReadUser()
    {
        using var api = Api();
        var console = new StringWriter();
        // Console output is captured so the last assertion can check these calls printed no trace.
        Console.SetOut(console);
        var token = await api.Login(new LoginQuery { Username = "alice", Password = "secret" });
        var refreshed = await api.RefreshTokenAsync(token.Refresh_token);
        Assert.Equal("Alice Li", (await api.GetUserInfo(refreshed.Access_token)).Name);
        Assert.Empty($"{console}");
    }

    [Fact]
    public async Task SendVerificationCode()
    {
        using var api = Api();
        Assert.Contains("138", await api.SendVerificationCode(new SendVerificationCodeQuery { Phone = "138" }));
    }

    [Theory]
    [InlineData("1002", "用户名密码错误")]
    [InlineData("1003", "")]
    public void RealError(string error, string realError)
    {
        Assert.Equal(realError, new ErrorDescription { Error = error }.RealError);
    }

    [Fact]
    public async Task UserRemoteFindsUserByPassword()
    {
        using var api = Api();
        var remote = new UserRemote(api);
        var user = await remote.GetUserByLoginIdAndPassword("alice", "secret");
        Assert.Equal(("alice", "Alice Li"), (user.LoginId, user.Name));
        var e = await Assert.ThrowsAsync<Exception>(() => remote.GetUserByLoginIdAndPassword("alice", "wrong"));
        Assert.Equal("用户名密码错误", e.Message);
    }
}
