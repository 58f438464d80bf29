namespace Renlaza.Tests.Rest
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using Xunit;

    /// <summary>
    /// Both web apps as ./start.sh serves them (nginx + fastcgi-mono-server4 on loopback ports of
    /// their own), over the test data file; one instance for the tests of the "site" collection.
    /// </summary>
    public class SiteHost : IDisposable
    {
        private readonly Process process;

        private readonly string runDir;

        public SiteHost()
            : this(null)
        {
        }

        /// <summary>
        /// The site over the given data file; over the test data file when none is given.
        /// </summary>
        protected SiteHost(string data)
        {
            var top = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SiteHost).Assembly.Location), "../../../.."));
            if (data == null)
            {
                data = Path.GetTempFileName();
                File.WriteAllText(data, TestData.SignIn);
            }
            else
            {
                data = Path.Combine(top, data);
            }

            var start = new ProcessStartInfo("bash", Path.Combine(top, "start.sh")) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["NO_BUILD"] = "1";
            start.EnvironmentVariables["PORT"] = FreePort().ToString();
            start.EnvironmentVariables["FCGI_PORT"] = FreePort().ToString();
            runDir = Path.Combine(Path.GetTempPath(), "renlaza-site-" + Guid.NewGuid().ToString("N"));
            start.EnvironmentVariables["RUN_DIR"] = runDir;
            start.EnvironmentVariables["RENLAZA_DATA"] = data;
            process = Process.Start(start);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri("http://127.0.0.1:" + start.EnvironmentVariables["PORT"] + "/") };
            for (var tries = 0; tries < 120; tries++)
            {
                try
                {
                    if (Get("api/version").StatusCode == HttpStatusCode.OK)
                    {
                        return;
                    }
                }
                catch (Exception)
                {
                }

                Thread.Sleep(1000);
            }

            Dispose();
            throw new TimeoutException("the site did not start");
        }

        public HttpClient Client { get; }

        public HttpResponseMessage Get(string path, string token = null) => Send(new HttpRequestMessage(HttpMethod.Get, path), token);

        public HttpResponseMessage Post(string path, string json, string token = null) =>
            Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = new StringContent(json, Encoding.UTF8, "application/json") }, token);

        public HttpResponseMessage Send(HttpRequestMessage request, string token = null)
        {
            if (token != null)
            {
                request.Headers.TryAddWithoutValidation("Authorization", token);
            }

            return Client.SendAsync(request).Result;
        }

        public HttpResponseMessage Send(string method, string path, string json, string token = null) =>
            Send(new HttpRequestMessage(new HttpMethod(method), path) { Content = json == null ? null : new StringContent(json, Encoding.UTF8, "application/json") }, token);

        public static string Body(HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;

        public void Dispose()
        {
            if (!process.HasExited)
            {
                Process.Start("kill", "-TERM " + process.Id).WaitForExit();
                process.WaitForExit(20000);
            }

            Client.Dispose();
            if (Directory.Exists(runDir))
            {
                Directory.Delete(runDir, true);
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteHost>
    {
    }

    /// <summary>
    /// The site over the shipped data file (stubs/data.json), as a user starts it; one instance for
    /// the job tests of the "shipped" collection. Each test changes only what it creates itself.
    /// </summary>
    public sealed class ShippedSite : SiteHost
    {
        private readonly System.Collections.Generic.Dictionary<string, string> tokens = new System.Collections.Generic.Dictionary<string, string>();

        public ShippedSite()
            : base("stubs/data.json")
        {
        }

        /// <summary>
        /// A session token of the data file's user (password Renlaza.2026, provider 1), one per user.
        /// </summary>
        public string Token(string user = "lgomez")
        {
            if (!tokens.TryGetValue(user, out var token))
            {
                var response = Post("api/v9/authentication", "{\"userName\":\"" + user + "\",\"password\":\"Renlaza.2026\",\"providerId\":1,\"consoleType\":\"SPECIALIST\"}");
                tokens[user] = token = response.Headers.GetValues("Authorization").First();
            }

            return token;
        }

        /// <summary>
        /// Asserts that the answer is the code's own 400 with that message.
        /// </summary>
        public static void AssertError(string message, (HttpStatusCode Status, string Body) answer)
        {
            Assert.Equal(HttpStatusCode.BadRequest, answer.Status);
            Assert.Contains("\"exceptionMessage\":\"" + message + "\"", answer.Body);
        }

        /// <summary>
        /// Sends as lgomez; answers the status and the body.
        /// </summary>
        public (HttpStatusCode Status, string Body) Call(string method, string path, string json = null, string user = "lgomez")
        {
            var response = Send(method, path, json, Token(user));
            return (response.StatusCode, Body(response));
        }
    }

    [CollectionDefinition("shipped")]
    public class ShippedCollection : ICollectionFixture<ShippedSite>
    {
    }
}
