// Stand-in for the sign-in server: one user, tokens in memory. Listens where --urls says.
using System.Collections.Concurrent;

// Answers sign-in calls from memory: login issues GUID tokens, a bearer access token reads the
// name, and each refresh token works once.
var users = new Dictionary<string, string[]> { ["alice"] = ["secret", "Alice Li"] };
var accessTokens = new ConcurrentDictionary<string, string>();
var refreshTokens = new ConcurrentDictionary<string, string>();
object Issue(string user)
{
    string access = Guid.NewGuid().ToString("N"), refresh = Guid.NewGuid().ToString("N");
    accessTokens[access] = refreshTokens[refresh] = user;
    return new { access_token = access, refresh_token = refresh };
}

var app = WebApplication.CreateBuilder(args).Build();
app.MapPost("/connect/token", (HttpRequest request) =>
    users.TryGetValue(request.Form["username"], out var user) && user[0] == request.Form["password"]
        ? Results.Json(Issue(request.Form["username"]))
        : Results.BadRequest(new { error = "1002", error_description = "bad username or password" }));
app.MapGet("/connect/userinfo", (HttpRequest request) =>
    accessTokens.TryGetValue(request.Headers.Authorization.ToString().Replace("Bearer ", ""), out var user)
        ? Results.Json(new { name = users[user][1] })
        : Results.Unauthorized());
app.MapPost("/User/SendVerificationCode", (VerificationCodeQuery query) => $"verification code sent to {query.Phone}");
app.MapGet("/UserResource/RefreshToken", (string refreshToken) =>
    refreshTokens.TryRemove(refreshToken, out var user) ? Results.Json(Issue(user)) : Results.BadRequest());
app.Run();

record VerificationCodeQuery(string Phone);
