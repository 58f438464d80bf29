/*
 * Runs the authentication endpoints of a live site over HTTP and checks status codes and raw JSON
 * bodies against the test data file. SignIn posts credentials and hands back the Authorization
 * response header, which later requests send back as their token. Encrypt builds the encrypted
 * query values the site expects by starting the application in-process over a copy of the same
 * data. Verified checks a returned token's signature and decodes its payload so tests can inspect
 * its claims.
 */
namespace Renlaza.Tests.Rest
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;
    using Renlaza.ASMS.Factories;
    using Renlaza.Common.Infraestructure;
    using Renlaza.Common.Security;
    using Renlaza.Common.Web;
    using Unity;
    using Xunit;

    /// <summary>
    /// Joining the "site" collection makes xUnit inject the one SiteHost shared by the collection's
    /// classes and run them one after another, not in parallel.
    /// </summary>
    [Collection("site")]
    public class AuthenticationTests
    {
        private const string Route = "api/v9/authentication/";

        private readonly SiteHost site;

        public AuthenticationTests(SiteHost site)
        {
            this.site = site;
        }

        [Fact]
        public void SignInGivesATokenThatActsAsTheUser()
        {
            // The specialist's Agent role grants Specialist_Console and Incidents, so two
            // permissions are expected and never Changes, which exists in the data but belongs to
            // no role.
            var token = SignIn("spec", "pw7", out var status);
            var permissions = SiteHost.Body(site.Get(Route + "permissions", token));

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"count\":2", permissions);
            Assert.Contains("\"name\":\"Incidents\"", permissions);
            Assert.DoesNotContain("Changes", permissions);
        }

        [Fact]
        public void ServersAreTheDataFilesOnes()
        {
            // The expected body is the data file's single directory server, serialized with only
            // its id and name.
            Assert.Equal("{\"count\":1,\"data\":[{\"id\":4,\"name\":\"dir.test\"}]}", SiteHost.Body(site.Get(Route + "servers")));
        }

        [Fact]
        public void AfterLogoutTheTokenIsRefused()
        {
            var token = SignIn("spec", "pw7", out _);
            var logout = SiteHost.Body(site.Post(Route + "logout", "{}", token));

            Assert.Equal("{\"result\":true}", logout);
            // After logout the same token is refused with 403, and so is a request with no token,
            // so neither falls back to the signed-out identity.
            Assert.Equal(HttpStatusCode.Forbidden, site.Get(Route + "permissions", token).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, site.Get(Route + "permissions").StatusCode);
        }

        [Fact]
        public void BadSignInsAreRefused()
        {
            // An empty user name is a malformed request (400), while a wrong password and the
            // client, whose password is right but whose roles grant no console permission, are
            // both refused with 403.
            SignIn("spec", "wrong", out var wrongPassword);
            SignIn(string.Empty, "pw7", out var noUser);
            SignIn("client", "pw8", out var noConsolePermission);

            Assert.Equal(HttpStatusCode.Forbidden, wrongPassword);
            Assert.Equal(HttpStatusCode.BadRequest, noUser);
            Assert.Equal(HttpStatusCode.Forbidden, noConsolePermission);
        }

        [Fact]
        public void PasswordRecoveryIsForKnownUsersOnly()
        {
            var known = site.Get(Route + "user/spec/password/recover");
            var unknown = site.Get(Route + "user/nobody/password/recover");

            Assert.Equal("{\"result\":true}", SiteHost.Body(known));
            // Recovery for an unknown name answers 400 with UserNameDidNotFound in the body rather
            // than reporting success.
            Assert.Equal(HttpStatusCode.BadRequest, unknown.StatusCode);
            Assert.Contains("UserNameDidNotFound", SiteHost.Body(unknown));
        }

        [Fact]
        public void TokenIsSignedForTheEncryptedUser()
        {
            // User name and provider id travel encrypted in the query, with the key the site reads
            // from its data file.
            var body = SiteHost.Body(site.Get(Route + "token?userName=" + Encrypt("spec") + "&providerId=" + Encrypt("1")));
            // The token is cut from the raw body as the text after "token":" with the trailing
            // quote and brace trimmed, so this holds only while token is the object's last
            // property.
            var token = body.Split(new[] { "\"token\":\"" }, StringSplitOptions.None)[1].TrimEnd('"', '}');

            Assert.Contains("\"result\":true", body);
            // The subject joins provider name and user name with a backslash; the literal escapes
            // it once for JSON and once for C#.
            Assert.Contains("\"sub\":\"Local\\\\spec\"", Verified(token));
        }

        [Fact]
        public void RequestWithoutATokenNeverActsAsAnEarlierRequestsUser()
        {
            var token = SignIn("spec", "pw7", out _);
            // Each round posts a failing sign-in that carries a valid token, then asks for a token
            // with empty parameters and no Authorization header; every one of the twenty anonymous
            // answers must say result false.
            var anonymous = Enumerable.Range(0, 20).Select(i =>
            {
                site.Post("api/v9/authentication", "{\"userName\":\"spec\",\"password\":\"wrong\",\"providerId\":1}", token);
                return SiteHost.Body(site.Get(Route + "token?userName=&providerId="));
            }).ToList();

            Assert.All(anonymous, body => Assert.Contains("\"result\":false", body));
        }

        [Fact]
        public void ClientConsoleLoginAndLogout()
        {
            var login = SiteHost.Body(site.Post("service/" + Route + "login", "[{\"field\":\"USERNAME\",\"value\":\"client\"},{\"field\":\"PASSWORD\",\"value\":\"pw8\"},{\"field\":\"SERVERID\",\"value\":\"1\"}]"));
            // The client console answers in field/value pairs; the session id is the value after
            // the sessionId field, and is then sent as the Authorization value.
            var session = login.Split(new[] { "\"sessionId\",\"value\":\"" }, StringSplitOptions.None)[1].Split('"')[0];

            Assert.Contains("{\"field\":\"userId\",\"value\":\"8\"}", login);
            Assert.Equal(HttpStatusCode.OK, site.Get("service/api/v9/user/projects", session).StatusCode);
            // This logout answers a bare true, unlike the REST logout's result object.
            Assert.Equal("true", SiteHost.Body(site.Post("service/" + Route + "logout", "{}", session)));
            Assert.Equal(HttpStatusCode.Forbidden, site.Get("service/api/v9/user/projects", session).StatusCode);
        }

        [Fact]
        public void AuthorizationHandlerRedirectsWithAnIdToken()
        {
            var response = site.Get("Authorization.ashx?url=" + HttpUtility.UrlEncode("http://app.test/start?a=1") + "&username=" + Encrypt("spec") + "&providerid=" + Encrypt("1"));
            var location = response.Headers.Location.ToString();

            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.StartsWith("http://app.test/start?a=1&id_token=", location);
            // The id_token is joined with & because the target already has a query, and is taken
            // as the text after the last '=', which holds only while the token itself has no '='.
            Assert.Contains("\"uid\":0", Verified(location.Split('=').Last()));
        }

        [Fact]
        public void LoginPageIsServed()
        {
            var page = site.Get("login.aspx");

            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            Assert.Contains("fetch('/api/v9/authentication'", SiteHost.Body(page));
        }

        private string SignIn(string user, string password, out HttpStatusCode status)
        {
            // The body is built by concatenation without escaping, so user and password must not
            // contain quotes or backslashes.
            var response = site.Post("api/v9/authentication", "{\"userName\":\"" + user + "\",\"password\":\"" + password + "\",\"providerId\":1,\"consoleType\":\"SPECIALIST\"}");
            status = response.StatusCode;
            // A refused sign-in sends no Authorization header, so null is returned, and
            // SiteHost.Send then adds no header at all.
            return response.Headers.TryGetValues("Authorization", out var values) ? values.First() : null;
        }

        /// <summary>
        /// The value encrypted with the stand-in's own Encryption, keyed as the site's data file keys it.
        /// </summary>
        private static string Encrypt(string text)
        {
            // Encryption needs the configured application, so it is started in-process over a
            // temporary copy of the test data, inside the DataFile scope.
            var data = Path.GetTempFileName();
            File.WriteAllText(data, TestData.SignIn);
            using (new DataFile(data))
            {
                Controller.StartApplication();
                ApplicationContext.Instance.ApplicationContainer.AddExtension(new ASMSFactory());
                return Encryption.Encrypt(text);
            }
        }

        /// <summary>
        /// The payload of a token whose HMAC-SHA256 signature under the site's issuer key holds.
        /// </summary>
        private static string Verified(string token)
        {
            var parts = token.Split('.');
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes("ASMS")))
            {
                // The signature is recomputed over header.payload and rewritten as base64url
                // (padding dropped, '-' and '_' for '+' and '/'); a mismatch fails the test here.
                var signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
                Assert.Equal(signature, parts[2]);
            }

            // The payload goes back to standard base64 and is padded to a multiple of four: length
            // 10 gives (4 - 2) % 4 = 2 '=', length 12 gives (4 - 0) % 4 = 0.
            var payload = parts[1].Replace('-', '+').Replace('_', '/');
            return Encoding.UTF8.GetString(Convert.FromBase64String(payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=')));
        }
    }
}
