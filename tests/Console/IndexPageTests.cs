/*
 * Checks that the console's start page, once the application's start handler has run against a
 * temporary data file, exposes the addresses from its SettingInfo entries and the load type from
 * the query string. The test writes the JSON, runs Global's non-public Application_Start by
 * reflection, then has a Page subclass process a request and compares its six values in order.
 */
namespace Renlaza.Tests.Console
{
    using System.IO;
    using System.Reflection;
    using System.Web;
    using Renlaza.ASMS.Console;
    using Xunit;

    public class IndexPageTests
    {
        /// <summary>
        /// The page as the console's start leaves it, reading its addresses from the settings.
        /// </summary>
        private class Page : index
        {
            /// <summary>
            /// Gathers the inherited fields in the order the assertion lists them.
            /// </summary>
            public string[] Values => new[] { CONSOLE_CONFIG_URL, API_URL, SURVEY_URL, SERVICE_DETAIL_URL, SLA_DETAIL_URL, TYPE_LOAD_APP };
        }

        [Fact]
        public void ShowsTheSettingsAddressesAndTheLoadType()
        {
            var data = Path.GetTempFileName();
            // ServiceDetailURL is filed under API and SLADetailURL under ASSWEB; the assertion
            // expects the first to be read and the second to stay null.
            File.WriteAllText(data, @"{ ""SettingInfo"": [
                { ""Key"": ""AdministratorURL"", ""ApplicationCode"": ""ASSWEB"", ""Value"": ""http://admin.test/"" },
                { ""Key"": ""APIUrl"", ""ApplicationCode"": ""ASSWEB"", ""Value"": ""http://api.test/"" },
                { ""Key"": ""SurveyUrl"", ""ApplicationCode"": ""ASSWEB"", ""Value"": ""http://survey.test/"" },
                { ""Key"": ""ServiceDetailURL"", ""ApplicationCode"": ""API"", ""Value"": ""http://service.test/"" },
                { ""Key"": ""SLADetailURL"", ""ApplicationCode"": ""ASSWEB"", ""Value"": ""read under API only"" } ] }");
            using (new DataFile(data))
            {
                var global = new Global();
                // Application_Start is non-public, so it is invoked by reflection with null sender
                // and arguments, before the page handles its request.
                typeof(Global).GetMethod("Application_Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(global, new object[] { null, null });
                var page = new Page();
                // The last expected value, demo, comes from the query string typeLoadApp=demo.
                page.ProcessRequest(new HttpContext(new HttpRequest("index.aspx", "http://127.0.0.1/console/index.aspx", "typeLoadApp=demo"), new HttpResponse(new StringWriter())));

                Assert.Equal(new[] { "http://admin.test/", "http://api.test/", "http://survey.test/", "http://service.test/", null, "demo" }, page.Values);
            }
        }
    }
}
