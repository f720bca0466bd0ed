/*
 * Drives the account service's HTTP API end to end: organizations, users, roles, staff posts,
 * scanner settings, and the token that every controller demands. IClassFixture shares one
 * AccountService, and with it one host and one database, across every test in the class. Each test
 * therefore uses its own names and OGRNs, and it filters, uses a superset or counts only its own
 * rows wherever another test's rows could show up. Staff posts have no create call here, so
 * AddPosts writes them straight through ErpContext. The private helpers return the (Status, Body)
 * pair from Send.
 */
using Microsoft.Extensions.DependencyInjection;
using MinoLor.Account.Models.Domain;
using MinoLor.ERP.DAL;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MinoLor.Tests;

public class AccountServiceTests : IClassFixture<AccountService>
{
    private readonly AccountService service;

    public AccountServiceTests(AccountService service) => this.service = service;

    private Task<(int Status, JToken Body)> Get(string url) => service.Send(HttpMethod.Get, url);
    private Task<(int Status, JToken Body)> Post(string url, object body) => service.Send(HttpMethod.Post, url, body);
    private Task<(int Status, JToken Body)> Put(string url, object body) => service.Send(HttpMethod.Put, url, body);
    private Task<(int Status, JToken Body)> Delete(string url) => service.Send(HttpMethod.Delete, url);

    /// <summary>
    /// List endpoints answer a page object. Its "data" array holds the rows and "totalCount" holds
    /// the number of matches before paging.
    /// </summary>
    private static IEnumerable<string> Values(JToken page, string name) => page["data"].Select(x => (string)x[name]);

    /// <summary>
    /// Inserts posts through the app's own ErpContext inside a fresh DI scope, since the context is
    /// resolved per scope. Codes run 100 + i, so three names get 100, 101 and 102. The method
    /// returns objects shaped like the API's post (id, code, name), ready to send in a user's
    /// frmrMedicalStaffPosts.
    /// </summary>
    private object[] AddPosts(params string[] names)
    {
        using var scope = service.Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<ErpContext>();
        var posts = names.Select((name, i) => new FrmrMedicalStaffPost { Code = 100 + i, Name = name }).ToList();
        context.FrmrMedicalStaffPosts.AddRange(posts);
        context.SaveChanges();
        // Ids are read after SaveChanges, so they hold the stored keys. The cast to object makes
        // the result an object[].
        return posts.Select(x => (object)new { id = x.Id, code = x.Code, name = x.Name }).ToArray();
    }

    [Fact]
    public async Task Organizations()
    {
        // The id of this first organization is used by the read, update and delete steps below.
        var first = await Post("api/organizations", new { name = "Поликлиника №1", ogrn = "1027700000001", inn = "7700000001", oid = "1.2.643.1" });
        Assert.Equal(201, first.Status);
        var id = (int)first.Body["id"];
        Assert.Equal(201, (await Post("api/organizations", new { name = "Больница №2", ogrn = "1027700000002", inn = "7700000002" })).Status);
        Assert.Equal(201, (await Post("api/organizations", new { name = "Поликлиника №3", ogrn = "1027700000003", inn = "7700000003" })).Status);

        // Only the OGRN repeats, with a different name. The service answers 500 both as the HTTP
        // status and inside the body, along with its own message.
        var repeated = await Post("api/organizations", new { name = "Копия", ogrn = "1027700000001" });
        Assert.Equal(500, repeated.Status);
        Assert.Equal(500, (int)repeated.Body["statusCode"]);
        Assert.Equal("Организация с указанным ОГРН уже существует", (string)repeated.Body["message"]);

        // The name filter ignores case and matches part of the name: "ПОЛИКЛИНИКА" hits №1 and №3.
        // totalCount is 2, while pageSize=1 with a descending name sort returns only №3.
        var found = await Get("api/organizations?name=ПОЛИКЛИНИКА&sortBy=name%20desc&pageSize=1");
        Assert.Equal(2, (int)found.Body["totalCount"]);
        Assert.Equal(new[] { "Поликлиника №3" }, Values(found.Body, "name"));
        Assert.Equal(new[] { "Больница №2" }, Values((await Get("api/organizations?inn=0000002")).Body, "name"));
        Assert.Equal(new[] { "Поликлиника №1" }, Values((await Get("api/organizations?federalOid=643.1&ogrn=7700000001")).Body, "name"));
        Assert.Single((await Get("api/organizations?name=ПОЛИКЛИНИКА&pageSize=1")).Body["data"]);

        // The read returns the OGRN and oid as they were posted.
        var read = await Get($"api/organizations/{id}");
        Assert.Equal(("1027700000001", "1.2.643.1"), ((string)read.Body["ogrn"], (string)read.Body["oid"]));
        Assert.Equal(404, (await Get("api/organizations/999999")).Status);

        // The update changes both the name and the oid, and the read that follows sees both
        // changes.
        await Put($"api/organizations/{id}", new { id, name = "Поликлиника №1 им. Пирогова", ogrn = "1027700000001", inn = "7700000001", oid = "1.2.643.9" });
        read = await Get($"api/organizations/{id}");
        Assert.Equal(("Поликлиника №1 им. Пирогова", "1.2.643.9"), ((string)read.Body["name"], (string)read.Body["oid"]));
        // The test expects 201 from an update whose body leaves out the id.
        Assert.Equal(201, (await Put($"api/organizations/{id}", new { name = "Поликлиника №1", ogrn = "1027700000001" })).Status);

        // After a delete, both a read and a second delete of the same id answer 404.
        Assert.Equal(200, (await Delete($"api/organizations/{id}")).Status);
        Assert.Equal(404, (await Get($"api/organizations/{id}")).Status);
        Assert.Equal(404, (await Delete($"api/organizations/{id}")).Status);
    }

    [Fact]
    public async Task Users()
    {
        // Both roles are created up front so the users below can be given them by name.
        await Post("api/roles", new { name = "doctor" });
        await Post("api/roles", new { name = "registrar" });
        var organizationId = (int)(await Post("api/organizations", new { name = "Центр Users", ogrn = "1027700000100" })).Body["id"];
        var posts = AddPosts("Врач-терапевт участковый", "Медицинская сестра");

        // The password "123" fails Identity's rules, and the message carries the PasswordTooShort
        // code.
        var weak = await Post("api/users", new { userName = "weak", password = "123", roles = new[] { "doctor" } });
        Assert.Equal(500, weak.Status);
        Assert.Contains("PasswordTooShort", (string)weak.Body["message"]);
        // Identity's own exception is not the service's message: the client gets no internals.
        Assert.Equal("Internal Server Error", (string)(await Post("api/users",
            new { userName = "norole", password = "Passw0rd!", roles = new[] { "nosuchrole" } })).Body["message"]);

        // User ids are strings, and the later calls use this one in their URLs.
        var created = await Post("api/users", new { userName = "ivanov", email = "ivanov@example.ru", name = "Иван", surname = "Иванов",
            patronymic = "Петрович", snils = "12345678901", organizationId, password = "Passw0rd!", roles = new[] { "doctor" } });
        Assert.Equal(201, created.Status);
        var id = (string)created.Body["id"];
        await Post("api/users", new { userName = "petrova", name = "Анна", surname = "Петрова", password = "Passw0rd!", roles = new[] { "registrar" } });

        // "ИВАН петрович" matches across name and patronymic regardless of case, and the
        // organizationId narrows the result to this test's organization.
        Assert.Equal(new[] { "ivanov" }, Values((await Get($"api/users?fio=ИВАН%20петрович&organizationId={organizationId}")).Body, "userName"));
        // The name parameter finds "petrova" by user name, because her name and surname are
        // written in Cyrillic.
        Assert.Equal(new[] { "petrova" }, Values((await Get("api/users?name=PETR")).Body, "userName"));
        // The Where keeps only this test's two users, because other tests add more to the same
        // database.
        Assert.Equal(new[] { "petrova", "ivanov" }, Values((await Get("api/users?sortBy=userName%20desc")).Body, "userName").Where(x => x is "ivanov" or "petrova"));
        Assert.Single((await Get("api/users?pageSize=1")).Body["data"]);

        // The update replaces doctor with registrar and assigns both posts made above. It leaves
        // out patronymic.
        var update = new { userName = "ivanov", email = "i.ivanov@example.ru", name = "Иван", surname = "Иванов", snils = "12345678901",
            organizationId, roles = new[] { "registrar" }, frmrMedicalStaffPosts = posts };
        Assert.Equal(201, (await Put($"api/users/{id}", update)).Status);
        var read = (await Get($"api/users/{id}")).Body;
        Assert.Equal("i.ivanov@example.ru", (string)read["email"]);
        // The roles are replaced, not added to, so only registrar remains.
        Assert.Equal(new[] { "registrar" }, read["roles"].Select(x => (string)x));
        // Anonymous types can't be read by member from here, so each post goes through
        // JToken.FromObject to get its id. Both sides are compared in sorted order.
        var postIds = posts.Select(x => (int)JToken.FromObject(x)["id"]).ToArray();
        Assert.Equal(postIds, read["frmrMedicalStaffPosts"].Select(x => (int)x["id"]).OrderBy(x => x));

        // What was read goes back unchanged, twice: the same posts replace themselves.
        Assert.Equal(201, (await Put($"api/users/{id}", read)).Status);
        // The second identical update proves that re-sending the same posts leaves neither
        // duplicates nor gaps.
        Assert.Equal(201, (await Put($"api/users/{id}", read)).Status);
        Assert.Equal(postIds, (await Get($"api/users/{id}")).Body["frmrMedicalStaffPosts"].Select(x => (int)x["id"]).OrderBy(x => x));

        // An id that matches no user gives 404, as does an id that has just been deleted.
        Assert.Equal(404, (await Get("api/users/no-such-user")).Status);
        Assert.Equal(200, (await Delete($"api/users/{id}")).Status);
        Assert.Equal(404, (await Get($"api/users/{id}")).Status);
    }

    [Fact]
    public async Task Roles()
    {
        // The id from this create is used to rename the role and then delete it.
        var id = (string)(await Post("api/roles", new { name = "auditor" })).Body["id"];
        await Post("api/roles", new { name = "pharmacist" });
        // A second role with the same name fails with Identity's DuplicateRoleName code in the
        // message.
        Assert.Contains("DuplicateRoleName", (string)(await Post("api/roles", new { name = "pharmacist" })).Body["message"]);
        // Superset is used because the Users test adds roles to the same database.
        Assert.Superset(new HashSet<string> { "auditor", "pharmacist" }, (await Get("api/roles")).Body.Select(x => (string)x["name"]).ToHashSet());

        // The PUT renames the role, and the read by id shows the new name.
        await Put($"api/roles/{id}", new { name = "chief-auditor" });
        Assert.Equal("chief-auditor", (string)(await Get($"api/roles/{id}")).Body["name"]);

        await Delete($"api/roles/{id}");
        Assert.Equal(404, (await Get($"api/roles/{id}")).Status);
    }

    [Fact]
    public async Task StaffPosts()
    {
        // All three posts are added through AddPosts. Two of them contain "Хирург", and the
        // feldsher post is there to be filtered out.
        var posts = AddPosts("Хирург-онколог", "Хирург детский", "Фельдшер");
        // The test expects a page of one, taken at pageIndex=1 in name order, to hold
        // "Хирург-онколог", while totalCount still counts both matches.
        var found = await Get("api/frmrMedicalStaffPosts?name=ХИРУРГ&sortBy=name&pageSize=1&pageIndex=1");
        Assert.Equal(2, (int)found.Body["totalCount"]);
        Assert.Equal(new[] { "Хирург-онколог" }, Values(found.Body, "name"));

        var user = await Post("api/users", new { userName = "surgeon", password = "Passw0rd!", roles = Array.Empty<string>() });
        var id = (string)user.Body["id"];
        // The update gives the new user all three posts.
        await Put($"api/users/{id}", new { userName = "surgeon", roles = Array.Empty<string>(), frmrMedicalStaffPosts = posts });
        // The per-user list filters in lowercase against capitalised names and sorts descending,
        // so "онколог" comes before "детский".
        var own = await Get($"api/users/{id}/frmrMedicalStaffPosts?name=хирург&sortBy=name%20desc");
        Assert.Equal(new[] { "Хирург-онколог", "Хирург детский" }, Values(own.Body, "name"));
        // Paging applies to the user's own three posts: totalCount is 3 and data holds 2.
        var page = (await Get($"api/users/{id}/frmrMedicalStaffPosts?pageSize=2")).Body;
        Assert.Equal((3, 2), ((int)page["totalCount"], page["data"].Count()));
    }

    [Fact]
    public async Task ScannerSettings()
    {
        // A fresh user means that every setting listed below was made by this test.
        var id = (string)(await Post("api/users", new { userName = "scanner", password = "Passw0rd!", roles = Array.Empty<string>() })).Body["id"];
        var url = $"api/users/{id}/scannerSettings";
        // "data" is free-form JSON stored as sent. The first setting starts active and the second
        // inactive.
        var first = (int)(await Post(url, new { data = new { dpi = 300, duplex = true }, active = true })).Body["id"];
        var second = (int)(await Post(url, new { data = new { dpi = 600 }, active = false })).Body["id"];

        var all = (await Get(url)).Body;
        Assert.Equal(2, (int)all["totalCount"]);
        Assert.Equal(300, (int)all["data"].Single(x => (int)x["id"] == first)["data"]["dpi"]);

        // After the second setting is activated, the first one appears under active=false.
        // Activating one setting therefore turns off the user's other active setting.
        await Put($"{url}/{second}/active", new { active = true });
        Assert.Equal(new[] { second }, (await Get($"{url}?active=true")).Body["data"].Select(x => (int)x["id"]));
        Assert.Equal(new[] { first }, (await Get($"{url}?active=false")).Body["data"].Select(x => (int)x["id"]));

        // A full PUT replaces the stored data, so the new "color" field can be read back.
        await Put($"{url}/{first}", new { id = first, data = new { dpi = 150, color = "gray" }, active = false });
        Assert.Equal("gray", (string)(await Get($"{url}?active=false")).Body["data"][0]["data"]["color"]);
        // The test expects 200 here even though the body has no id. A setting id that matches
        // nothing gives 404.
        Assert.Equal(200, (await Put($"{url}/{first}", new { data = new { dpi = 200 }, active = false })).Status);
        Assert.Equal(404, (await Put($"{url}/999999", new { active = false })).Status);

        // Deleting the first setting leaves only the second, and deleting it again gives 404.
        Assert.Equal(200, (await Delete($"{url}/{first}")).Status);
        Assert.Equal(404, (await Delete($"{url}/{first}")).Status);
        Assert.Equal(new[] { second }, (await Get(url)).Body["data"].Select(x => (int)x["id"]));
    }

    [Theory]
    [InlineData("api/organizations")]
    [InlineData("api/users")]
    [InlineData("api/frmrMedicalStaffPosts")]
    [InlineData("api/users/x/frmrMedicalStaffPosts")]
    [InlineData("api/users/x/scannerSettings")]
    [InlineData("api/roles")]
    public async Task EveryControllerNeedsAToken(string url)
    {
        // This client comes from CreateClient without the default Authorization header, so each
        // route must refuse it with 401. The "x" user id is never looked up.
        using var anonymous = service.CreateClient();
        Assert.Equal(401, (int)(await anonymous.GetAsync(url)).StatusCode);
    }
}
