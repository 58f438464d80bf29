/*
 * Fetches the reasons available for a state and turns them into combo-box entries. The state id
 * and an optional original state id are parsed to integers and sent in one request. Handled
 * failures return whatever list was built so far.
 */
namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
    using System;
    using System.Collections.Generic;
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Application.Services.State;
    using Renlaza.Application.Services.Utils;
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
    using MediatR;

    /// <summary>
    /// Implementation of State
    /// </summary>
    public class State : AuthenticatedWebServiceBase, IState
    {
        /// <inheritdoc/>
        public List<ComboElement> GetReasons(string id, string originalStateId)
        {
            List<ComboElement> response = new List<ComboElement>();
            GetReasonByStateCommand.Response reasons = null;

            try
            {
                // Only null is rejected here; an empty or non-numeric id is left for the parse on
                // the next lines.
                Validator.NotNull(id, "id");

                GetReasonByStateCommand.Request request = new GetReasonByStateCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");

                // The original state is optional: null or empty leaves OriginalStateId unset on
                // the request.
                if (!string.IsNullOrEmpty(originalStateId))
                {
                    request.OriginalStateId = Validator.Parse<int>(originalStateId, "originalStateId");
                }

                reasons = this.Send<GetReasonByStateCommand.Response>(request);

                if (reasons.Count > 0)
                {
                    foreach (ReasonInfo reasonItem in reasons.Data)
                    {
                        // Id is read through .Value, so a reason with no Id throws, and the catch
                        // block handles it.
                        ComboElement item = new ComboElement() { Id = reasonItem.Id.Value, Name = reasonItem.Name };
                        response.Add(item);
                    }
                }
                else
                {
                    // With no reasons and no original state, one placeholder entry (Id null, Name
                    // "New") is returned. With an original state given, the result stays empty.
                    if (string.IsNullOrEmpty(originalStateId))
                    {
                        ComboElement item = new ComboElement() { Id = null, Name = "New" };
                        response.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetReasons", "USDKStateREST", "GetReasons");
            }

            return response;
        }
    }
}
