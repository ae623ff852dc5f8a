// Stand-in for the Norrivex site's user-state service, so that the tray program can be tried
// on this machine. It answers the program's POST with the state of the user named in the raw
// "user=...&auth=..." body, as kept in users.json beside it, and serves the users' photos.
using System.Text.Json;
using Microsoft.AspNetCore.WebUtilities;

var app = WebApplication.CreateBuilder(args).Build();
var users = JsonSerializer.Deserialize<Dictionary<string, User>>(
    File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "users.json")))!;

// WCF sends a Stream body as application/octet-stream, so the body is read as it comes.
app.MapPost("/UserStateService.svc/GetUserState", async (HttpRequest request) =>
{
    var form = QueryHelpers.ParseQuery(await new StreamReader(request.Body).ReadToEndAsync());
    if (!users.TryGetValue(form["user"].ToString(), out var user) || user.Auth != form["auth"].ToString())
        return Results.StatusCode(403);
    // The client's DataContractJsonSerializer wants UserState's member names as they are.
    return Results.Json(new { user.MessagesCount, user.ThumbsCount, user.RatesCount, user.UserName, user.UserImage },
        new JsonSerializerOptions());
});

app.MapGet("/photos/{uid}.png", (string uid) => users.ContainsKey(uid)
    ? Results.File(Path.Combine(AppContext.BaseDirectory, "photo.png"), "image/png")
    : Results.NotFound());

app.Run("http://localhost:8733");

record User(string Auth, int MessagesCount, int ThumbsCount, int RatesCount, string UserName, string UserImage);
