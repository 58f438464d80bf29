/*
 * Checks that the license read for this application answers 200, lists INCIDENT as "False", and
 * has no "True" anywhere in the body.
 */
namespace Renlaza.Tests.Jobs
{
    using System.Net;
    using Renlaza.Tests.Rest;
    using Xunit;

    [Collection("shipped")]
    public class StartJobTests
    {
        private readonly ShippedSite site;

        public StartJobTests(ShippedSite site)
        {
            this.site = site;
        }

        [Fact]
        public void LicenceCheckAnswersNotLicensed()
        {
            var (status, body) = site.Call("GET", "service/api/v9/setting/Renlaza_ASAP_CLIENTE_WEB/license");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("{\"key\":\"INCIDENT\",\"value\":\"False\"}", body);
            Assert.DoesNotContain("True", body);
        }
    }
}
