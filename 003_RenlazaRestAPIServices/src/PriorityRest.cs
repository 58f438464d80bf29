/*
 * Exposes one REST operation that checks impact, urgency and project ids, takes the item type from
 * the route, and sends the request to get a priority. Failures go to HandleException with
 * FailureGetFromImpactAndUrgency, and null is returned.
 */
using System;
using MediatR;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Priority;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Common.Util;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Implementa IPriorityREST
    /// </summary>
    public class PriorityREST : AuthenticatedWebServiceBase, IPriorityREST
    {
        /// <summary>
        /// <see cref="IPriorityREST.GetFromImpactAndUrgency()"/>
        /// </summary>
        /// <param name="itemType">Itemtype del objeto</param>
        /// <param name="request">Objeto con los parametos de entrada</param>
        /// <returns><see cref="IPriorityREST.GetFromImpactAndUrgency()"/></returns>
        public GetFromImpactAndUrgencyCommand.Response GetFromImpactAndUrgency(string itemType, GetFromImpactAndUrgencyCommand.Request request)
        {
            GetFromImpactAndUrgencyCommand.Response result = null;

            try
            {
                // Each of the three ids must be above zero; a value of 0 throws before the item
                // type is even checked.
                if (request == null) { throw new ArgumentException("RequestNeedsSomeArguments"); }
                if (request.ImpactId <= 0) { throw new ArgumentException("InvalidImpactId"); }                       
                if (request.ProjectId <= 0) { throw new ArgumentException("InvalidProjectId"); }
                if (request.UrgencyId <= 0) { throw new ArgumentException("InvalidUrgencyId"); }
                Validator.NotEmpty(itemType, "ItemType");

                // ItemType from the route overwrites any value in the body. It is set before
                // Validate so the whole-request check sees it.
                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType");
                Validator.Validate(request);
                result = Send<GetFromImpactAndUrgencyCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetFromImpactAndUrgency", "PriorityREST", "GetFromImpactAndUrgency");
            }

            return result;
        }
    }
}
