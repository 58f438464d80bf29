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
    public sealed class SiteHost : IDisposable
    {
        private readonly Process process;

        private readonly string runDir;

        public SiteHost()
        {
            var top = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SiteHost).Assembly.Location), "../../../.."));
            var data = Path.GetTempFileName();
            File.WriteAllText(data, TestData.SignIn);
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
}
