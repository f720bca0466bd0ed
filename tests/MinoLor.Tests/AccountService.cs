/*
 * Starts the account service's own Program in-process on a database this class owns, by overriding
 * the Erp connection string, and hands tests an HttpClient already signed in with a bearer token.
 * The token is signed with the Jwt:Key that the running app reads. Send is the single request path
 * the tests use, and it returns the status code with the body parsed as JSON. Dispose stops the
 * host before it drops the database.
 */
using System.Net.Http.Headers;
using System.Text;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MinoLor.Tests;

/// <summary>
/// The account service's own Program on a new database, with a client that carries a bearer token
/// signed with the configured key, as the sign-in service makes it.
/// </summary>
public sealed class AccountService : WebApplicationFactory<Program>
{
    public ErpDatabase Database { get; } = new();

    public HttpClient Client { get; }

    public AccountService()
    {
        // CreateClient starts the host with ConfigureWebHost applied, so the configuration read
        // next is the running app's own.
        Client = CreateClient();
        var key = Services.GetRequiredService<IConfiguration>()["Jwt:Key"];
        // The token carries only a "sub" claim and lasts one hour, with no issuer or audience set.
        // It is HMAC-SHA256 over the UTF-8 bytes of the key.
        var token = new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
        {
            Claims = new Dictionary<string, object> { ["sub"] = "tests" },
            Expires = DateTime.UtcNow.AddHours(1),
            SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(key)), SecurityAlgorithms.HmacSha256)
        });
        // The header is set on DefaultRequestHeaders, so every request through Client, Send
        // included, carries it. Any other client from CreateClient goes without it.
        Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
    }

    /// <summary>
    /// Database is built by its property initializer before the constructor body runs, so its
    /// connection string exists when the host is configured.
    /// </summary>
    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Erp", Database.ConnectionString);

    protected override void Dispose(bool disposing)
    {
        // The host goes first, so the app has stopped using the database before the database is
        // disposed.
        base.Dispose(disposing);
        if (disposing) Database.Dispose();
    }

    public async Task<(int Status, JToken Body)> Send(HttpMethod method, string url, object body = null)
    {
        var request = new HttpRequestMessage(method, url);
        if (body != null) request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.SendAsync(request);
        var text = await response.Content.ReadAsStringAsync();
        // An empty body gives a null Body instead of a parse error. A non-JSON body makes
        // JToken.Parse throw.
        return ((int)response.StatusCode, text.Length > 0 ? JToken.Parse(text) : null);
    }
}
