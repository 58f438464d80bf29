/*
 * Exercises the user, group, company, setting and brand endpoints of the running site through the
 * shared ShippedSite fixture, matching raw JSON substrings or, where the whole reply is known,
 * comparing the full body. Write tests first create their own user or company with NewUser or
 * AddCompany and take the new id from the reply with a regex. Then they read it back. SignIn posts
 * credentials and returns the Authorization header of the reply. Tests pass that token to
 * site.Send, or set it on a hand-built request, to act as a different user or console than the
 * fixture's default. Refused expects a 400 with a given exceptionMessage key.
 */
namespace Renlaza.Tests.Jobs
{
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using System.Text.RegularExpressions;
    using Renlaza.Tests.Rest;
    using Xunit;

    /// <summary>
    /// The jobs on users, groups, companies, settings and brand: reads of the data file's records, and
    /// writes only to users and companies the tests add themselves.
    /// </summary>
    [Collection("shipped")]
    public class UsersJobTests
    {
        /// <summary>
        /// Relative base path; detail, search and sub-routes are appended with "/" or "?".
        /// </summary>
        private const string User = "api/v9/user";

        /// <summary>
        /// Shared across the whole "shipped" collection, so users and companies added here remain
        /// for the later tests.
        /// </summary>
        private readonly ShippedSite site;

        public UsersJobTests(ShippedSite site)
        {
            this.site = site;
        }

        [Fact]
        public void UserDetailReadsByIdAndByName()
        {
            // The same kind of record is read two ways: by query-string id and by user name in the
            // path.
            var byId = site.Call("GET", User + "?id=2");
            var byName = site.Call("GET", User + "/pdiaz/detail");

            Assert.Contains("\"userName\":\"cruiz\"", byId.Body);
            Assert.Contains("\"email\":\"cruiz@andes.example\"", byId.Body);
            Assert.Contains("\"id\":4", byName.Body);
            Assert.Contains("\"companyId\":2", byName.Body);
            Assert.Contains("\"name\":\"Pedro Díaz\"", byName.Body);
        }

        [Fact]
        public void UsersForACaseAreTheProjectsActiveUsers()
        {
            // An empty criteria returns all active users for incidents in project 1; a user who is
            // not among them must be absent.
            var all = site.Call("GET", User + "/0/search?itemType=Incident&projectId=1&criteria=");
            var matching = site.Call("GET", User + "/0/search?itemType=Incident&projectId=1&criteria=ruiz");

            Assert.Contains("Carlos Ruiz", all.Body);
            Assert.DoesNotContain("Jorge", all.Body);
            // Full-body equality: any extra field or any second match for the criteria fails this
            // assertion.
            Assert.Equal("{\"count\":1,\"data\":[{\"id\":2,\"name\":\"Carlos Ruiz\"}]}", matching.Body);
        }

        [Fact]
        public void ProjectsOfAUserFollowItsConsole()
        {
            var own = site.Call("POST", User + "/projects", "{\"consoleType\":\"Agent\"}");
            // The fourth argument runs the same request as another user, whose Agent console sees
            // two projects where the default user sees one.
            var specialists = site.Call("POST", User + "/projects", "{\"consoleType\":\"Agent\"}", "cruiz");

            Assert.Contains("\"count\":1", own.Body);
            Assert.Contains("\"name\":\"Mesa de servicio TI\"", own.Body);
            Assert.Contains("\"count\":2", specialists.Body);
            Assert.Contains("\"name\":\"Recursos humanos\"", specialists.Body);
        }

        [Fact]
        public void UserFormFieldsCarryTheUsersValues()
        {
            // Asks for the form of existing user 7, whose stored employee-code value must come
            // back inside the field list.
            var (status, body) = site.Call("POST", User + "/additionalfields", "{\"itemType\":\"User\",\"consoleType\":\"Agent\",\"projectId\":1,\"stateId\":1,\"id\":7}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"name\":\"Employee code\"", body);
            Assert.Contains("\"stringValue\":\"E-0007\"", body);
            Assert.Contains("\"name\":\"Office city\"", body);
        }

        [Fact]
        public void SuggestedArticlesFollowTheFilter()
        {
            var favourites = site.Call("GET", User + "/articles?filter=FAVORITEBYUSER");
            // GET requests pass a null body when they need the fourth argument to name another
            // user.
            var rated = site.Call("GET", User + "/articles?filter=qualifiedByUser", null, "cruiz");

            Assert.Contains("\"id\":2,", favourites.Body);
            Assert.Contains("\"isFavorite\":true", favourites.Body);
            Assert.Contains("\"id\":1,", rated.Body);
        }

        [Fact]
        public void CisInAUsersChargeAreThoseOfTheGivenProjects()
        {
            var inCharge = site.Call("POST", User + "/1/cis", "{\"projects\":[{\"project\":2}],\"sortDirection\":1}");
            // The criteria "zzz" is expected to match nothing, even across both projects.
            var none = site.Call("POST", User + "/1/cis", "{\"projects\":[{\"project\":1},{\"project\":2}],\"sortDirection\":1,\"criteria\":\"zzz\"}");

            Assert.Contains("\"id\":3,", inCharge.Body);
            Assert.Contains("\"name\":\"Correo corporativo\"", inCharge.Body);
            Assert.Contains("\"count\":0", none.Body);
        }

        [Fact]
        public void ItemTypesFollowTheUsersPermissions()
        {
            var all = site.Call("GET", User + "/licencestypes");
            // Signs in on the Client console and sends the request with that token, so the type
            // list reflects a client's permissions rather than the default user's 7 types.
            var client = site.Send("GET", User + "/licencestypes", null, SignIn("atorres", "Renlaza.2026", "Client"));
            var clientBody = SiteHost.Body(client);

            Assert.Contains("\"count\":7", all.Body);
            Assert.Contains("\"name\":\"CHANGES\"", all.Body);
            Assert.Contains("\"name\":\"EVENTS\"", clientBody);
            Assert.DoesNotContain("CHANGES", clientBody);
        }

        [Fact]
        public void AddedUserReadsBackAndSignsIn()
        {
            // Adds an agent-type user with additional field 4 set; NewUser fixes the password that
            // the sign-in below uses.
            var add = site.Call("POST", User, NewUser("Sofía Vargas", "svargas", "UserAgent", 1, ",\"listAdditionalField\":[{\"fieldId\":4,\"fieldType\":9,\"stringValue\":\"E-0101\"}]"));
            // Returns an empty string if the reply holds no id, which would make the form request
            // below target no user.
            var id = Regex.Match(add.Body, "\"id\":(\\d+)").Groups[1].Value;

            var detail = site.Call("GET", User + "/svargas/detail");
            var fields = site.Call("POST", User + "/additionalfields", "{\"itemType\":\"User\",\"consoleType\":\"Agent\",\"projectId\":1,\"stateId\":1,\"id\":" + id + "}");
            // SignIn answers null when no token comes back, so NotNull shows the new account can
            // sign in on the Client console.
            var token = SignIn("svargas", "Clave.2026", "Client");

            Assert.Contains("\"result\":true", add.Body);
            Assert.Contains("\"name\":\"Sofía Vargas\"", detail.Body);
            Assert.Contains("\"stringValue\":\"E-0101\"", fields.Body);
            Assert.NotNull(token);
        }

        [Fact]
        public void UpdatedUserReadsBack()
        {
            // Creates the user and extracts its id in one line; the same NewUser body is then
            // reused for the PUT.
            var id = Regex.Match(site.Call("POST", User, NewUser("Tomás León", "tleon", "User", 2, ",\"companyId\":2")).Body, "\"id\":(\\d+)").Groups[1].Value;

            // NewUser derives the email from the user name, so this Replace changes only the
            // email's local part while the name changes through the first argument.
            var update = site.Call("PUT", User + "/" + id, NewUser("Tomás A. León", "tleon", "User", 2, ",\"companyId\":2").Replace("tleon@", "taleon@"));
            var detail = site.Call("GET", User + "?id=" + id);

            Assert.Contains("\"result\":true", update.Body);
            Assert.Contains("\"name\":\"Tomás A. León\"", detail.Body);
            Assert.Contains("\"email\":\"taleon@andes.example\"", detail.Body);
        }

        [Fact]
        public void ChangedPasswordSignsInInsteadOfTheOldOne()
        {
            site.Call("POST", User, NewUser("Marta Vidal", "mvidal", "User", 1));
            // PATCH is built by hand and sent through site.Client, with the user's own token
            // instead of the fixture's default.
            var request = new HttpRequestMessage(new HttpMethod("PATCH"), User + "/password") { Content = new StringContent("{\"oldPassword\":\"Clave.2026\",\"newPassword\":\"Nueva.2027\"}", Encoding.UTF8, "application/json") };
            // TryAddWithoutValidation adds the token exactly as returned, with no check of its
            // format as an Authorization header value.
            request.Headers.TryAddWithoutValidation("Authorization", SignIn("mvidal", "Clave.2026", "Client"));

            var patch = site.Client.SendAsync(request);
            // Waits at most 10 seconds, so a hung request fails this assertion instead of blocking
            // the test run.
            Assert.True(patch.Wait(10000), "the PATCH is answered");

            Assert.Contains("\"result\":true", SiteHost.Body(patch.Result));
            // The new password must work and the old one must now be refused, proving that the
            // change replaced the stored password.
            Assert.NotNull(SignIn("mvidal", "Nueva.2027", "Client"));
            Assert.Null(SignIn("mvidal", "Clave.2026", "Client"));
        }

        [Fact]
        public void UserPictureDownloadsAsItsFile()
        {
            // Uses Send to get the full response, because the assertions need the content headers
            // as well as the body.
            var response = site.Send("GET", User + "/image/2", null, site.Token());

            // The null-conditional turns a missing Content-Type into a failed assertion rather
            // than a NullReferenceException.
            Assert.Equal("image/jpeg", response.Content.Headers.ContentType?.MediaType);
            // The file name is looked for anywhere in the rendered content headers, where a
            // download names its file.
            Assert.Contains("me.jpg", response.Content.Headers.ToString());
        }

        [Fact]
        public void GroupSpecialistsAreActiveAvailableByProjectAndForReassignment()
        {
            var active = site.Call("GET", "api/v9/group/1/specialists?available=false");
            var available = site.Call("GET", "api/v9/group/1/specialists?available=true");
            var byProject = site.Call("GET", "api/v9/group/1/project/2/specialists?available=false");
            // The reassignment list for group 1 leaves out the current specialist, id 1, and
            // offers specialist 6, who is missing from the active list above.
            var reassignment = site.Call("GET", "api/v9/group/1/specialistsreassignment/list?projectId=1&currentSpecialistId=1&criteria=");

            Assert.Contains("\"id\":2,", active.Body);
            Assert.DoesNotContain("\"id\":6,", active.Body);
            Assert.Equal("{\"count\":1,\"data\":[{\"id\":1,\"name\":\"Laura Gómez\"}]}", available.Body);
            Assert.Equal("{\"count\":1,\"data\":[{\"id\":2,\"name\":\"Carlos Ruiz\"}]}", byProject.Body);
            Assert.Contains("\"id\":6,", reassignment.Body);
            Assert.DoesNotContain("\"id\":1,", reassignment.Body);
        }

        [Fact]
        public void AddedCompanyAndProviderReadBack()
        {
            var company = AddCompany("{\"name\":\"Logística Sur\",\"nit\":\"900777888-2\",\"consoleType\":\"Agent\",\"registerType\":\"Company\",\"projectId\":1,\"email\":\"contacto@logsur.example\",\"isActive\":true,\"phone1\":\"604-555\"}");
            // The provider is registered on project 2 so that the providers list of project 2
            // below can find it.
            var provider = AddCompany("{\"name\":\"Servicios Nube\",\"nit\":\"901000111-5\",\"consoleType\":\"Agent\",\"registerType\":\"Provider\",\"projectId\":2,\"isActive\":true,\"description\":\"Hosting\"}");

            var companyDetail = site.Call("GET", "api/v9/company/" + company);
            // The lowercase "nube" must match a name stored with a capital letter, so the provider
            // search must ignore case.
            var providers = site.Call("GET", "api/v9/project/2/providers?criteria=nube");

            Assert.Contains("\"nit\":\"900777888-2\"", companyDetail.Body);
            Assert.Contains("\"email\":\"contacto@logsur.example\"", companyDetail.Body);
            Assert.Contains("\"phone1\":\"604-555\"", companyDetail.Body);
            Assert.Contains("\"id\":" + provider + ",", providers.Body);
        }

        [Fact]
        public void UpdatedCompanyReadsBack()
        {
            var id = AddCompany("{\"name\":\"Transportes Eje\",\"consoleType\":\"Agent\",\"registerType\":\"Company\",\"projectId\":1,\"isActive\":true}");

            // The update sends cityId 2, and the detail read must show the city name resolved from
            // it.
            var update = site.Call("PUT", "api/v9/company/" + id, "{\"name\":\"Transportes Eje S.A.S.\",\"consoleType\":\"Agent\",\"registerType\":\"Company\",\"isActive\":true,\"cityId\":2}");
            var detail = site.Call("GET", "api/v9/company/" + id);

            Assert.Contains("\"result\":true", update.Body);
            Assert.Contains("\"name\":\"Transportes Eje S.A.S.\"", detail.Body);
            Assert.Contains("\"cityName\":\"Cali\"", detail.Body);
        }

        [Fact]
        public void CompanyFormFieldsCarryTheCompanysValues()
        {
            // Stores a text value in additional field 7 at creation; the form request below must
            // return it for this company's id.
            var id = AddCompany("{\"name\":\"Empaques Oro\",\"consoleType\":\"Agent\",\"registerType\":\"Company\",\"projectId\":1,\"isActive\":true,\"listAdditionalField\":[{\"fieldId\":7,\"fieldType\":9,\"stringValue\":\"Gold\"}]}");

            var (status, body) = site.Call("POST", "api/v9/company/additionalfields", "{\"itemType\":\"Company\",\"consoleType\":\"Agent\",\"projectId\":1,\"stateId\":1,\"id\":" + id + "}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"fieldId\":7", body);
            Assert.Contains("\"stringValue\":\"Gold\"", body);
        }

        [Fact]
        public void SettingsListAndTypedValues()
        {
            var list = site.Call("GET", "api/v9/setting/ASSWEB/list");
            // The same search endpoint answers a typed value: an INT setting here, a bool setting
            // below.
            var number = site.Call("POST", "api/v9/setting/search", "{\"key\":\"FileMaxSize\",\"applicationCode\":\"App\",\"valueType\":\"INT\"}");
            var flag = site.Call("POST", "api/v9/setting/search", "{\"key\":\"FilterCompanyAndUsers\",\"applicationCode\":\"ASSWEB\",\"valueType\":\"bool\"}");

            Assert.Contains("\"key\":\"APIUrl\"", list.Body);
            Assert.Contains("\"key\":\"FilterCompanyAndUsers\",\"projectId\":null,\"value\":\"1\"", list.Body);
            Assert.Equal("{\"value\":\"5\"}", number.Body);
            // The list above shows this flag stored as "1", yet the bool-typed search answers
            // "True".
            Assert.Equal("{\"value\":\"True\"}", flag.Body);
        }

        [Fact]
        public void AdminUrlAndSettingByKeyAreAddresses()
        {
            var admin = site.Call("GET", "api/v9/setting/admurl");
            var byKey = site.Call("GET", "api/v9/setting/asms/key/AdministratorURL/type/string");

            Assert.StartsWith("{\"value\":\"http", admin.Body);
            Assert.StartsWith("{\"value\":\"http", byKey.Body);
        }

        [Fact]
        public void ChatTemplateOfAProjectIsGiven()
        {
            var (status, body) = site.Call("GET", "api/v9/setting/project/1/chat/template");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"templateId\":", body);
            // The template id must be present and not null.
            Assert.DoesNotContain("\"templateId\":null", body);
        }

        [Fact]
        public void BrandFollowsTheConsole()
        {
            var client = site.Call("GET", "api/v9/brand/console/Client");
            var agent = site.Call("GET", "api/v9/brand/console/Agent");

            Assert.Contains("\"brandName\":\"Andes\"", client.Body);
            Assert.Contains("\"cssFile\":\"andes-client.css\"", client.Body);
            // The client brand carries a colour entry whose key is capitalised "Value", unlike the
            // other keys.
            Assert.Contains("\"Value\":\"#0B5394\"", client.Body);
            Assert.Contains("\"cssFile\":\"andes-agent.css\"", agent.Body);
        }

        [Fact]
        public void HarmlessMistakesAnswerTheCodesOwnMessage()
        {
            var unknownUser = site.Call("GET", User + "?id=999");
            // An empty name is refused even though every other required field from NewUser is
            // present.
            var nameless = site.Call("POST", User, NewUser(string.Empty, "zz", "User", 1));
            var unknownApplication = site.Call("GET", "api/v9/setting/Nope/list");
            var unknownConsole = site.Call("GET", "api/v9/brand/console/Nope");

            Refused(unknownUser, "UserIdNotExist");
            Refused(nameless, "nameIsRequired");
            Refused(unknownApplication, "InvalidapplicationCode");
            Refused(unknownConsole, "InvalidConsoleType");
        }

        /// <summary>
        /// No value is escaped, the password is always the same, and extra lands just before the
        /// closing brace, so it must be empty or start with a comma.
        /// </summary>
        private static string NewUser(string name, string userName, string registerType, int project, string extra = "") =>
            "{\"name\":\"" + name + "\",\"userName\":\"" + userName + "\",\"password\":\"Clave.2026\",\"email\":\"" + userName + "@andes.example\",\"consoleType\":\"Agent\",\"registerType\":\""
            + registerType + "\",\"projectId\":" + project + ",\"stateId\":1,\"isActive\":true" + extra + "}";

        /// <summary>
        /// Unlike the items tests' version, this check always expects a 400.
        /// </summary>
        private static void Refused((HttpStatusCode Status, string Body) answer, string key)
        {
            Assert.Equal(HttpStatusCode.BadRequest, answer.Status);
            Assert.Contains("\"exceptionMessage\":\"" + key + "\"", answer.Body);
        }

        private string AddCompany(string json)
        {
            var (status, body) = site.Call("POST", "api/v9/company", json);
            Assert.Equal(HttpStatusCode.OK, status);
            // Takes the digits of the first "id" in the reply, or an empty string when there are
            // none.
            return Regex.Match(body, "\"id\":(\\d+)").Groups[1].Value;
        }

        /// <summary>
        /// The session token of a sign-in on the given console; null when it is refused.
        /// </summary>
        private string SignIn(string user, string password, string console)
        {
            // Posts through site.Post rather than Call because the token comes back in a response
            // header, not in the body.
            var response = site.Post("api/v9/authentication", "{\"userName\":\"" + user + "\",\"password\":\"" + password + "\",\"providerId\":1,\"consoleType\":\"" + console + "\"}");
            // Returns only the first Authorization value; a reply without that header gives null,
            // which the password test counts as a refused sign-in.
            return response.Headers.TryGetValues("Authorization", out var values) ? values.First() : null;
        }
    }
}
