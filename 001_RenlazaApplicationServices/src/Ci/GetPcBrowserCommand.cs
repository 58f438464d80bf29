/*
 * Builds a link for opening a configuration item in an integration's UI. The handler loads the CI
 * by id. Only if the CI is flagged as imported does it load that CI's integration. It then copies
 * the integration's description, id and name into the response, and fills in its UI URL template
 * using the CI's data.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Ci
{
    public static class GetPcBrowserCommand
    {
        [DataContract]
        public class Response
        {
            [DataMember(Name = "description")]
            public string Description { get; set; }
            [DataMember(Name = "integrationId")]
            public int? IntegrationId { get; set; }
            [DataMember(Name = "name")]
            public string Name { get; set; }
            [DataMember(Name = "url")]
            public string Url { get; set; }
        }

        public class Request : IRequest<Response>
        {
            public int Id { get; set; }
        }

        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                // The response is returned with every property null when the CI is missing, is not
                // imported, or its integration has no UIUrl, so callers get an empty object rather
                // than an exception.
                var response = new Response();
                CIInfo ciInfo = null;

                var ciService = Factory.Resolve<ICI>();
                var integrationService = Factory.Resolve<IIntegrations>();

                ciInfo = ciService.GetObject(message.Id);

                if (ciInfo != null && ciInfo.isImported)
                {
                    var integrationInfo = integrationService.GetObject(ciInfo.IntegrationId.Value);

                    if (integrationInfo != null && !string.IsNullOrEmpty(integrationInfo.UIUrl))
                    {
                        response.Description = integrationInfo.Description;
                        response.IntegrationId = integrationInfo.Id;
                        response.Name = integrationInfo.Name;
                        // The stored UIUrl is a template: Generic.ReplaceText receives the CI
                        // together with it, so the returned link depends on this particular CI and
                        // not only on the integration.
                        response.Url = Generic.ReplaceText(ciInfo, integrationInfo.UIUrl);
                    }
                }

                return response;
            }
        }
    }
}
