/*
 * Lists the item types the current user may work with, each as a numeric id and an upper-case
 * name. Each entry is added only if PermissionValidator.HasPermition grants the matching
 * permission name. A console other than Simple also gets problems and releases under the same
 * check, plus events and maintenance with no check. Entries come in a fixed order, and Count
 * equals the number added, which can be zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Clase del command GetTypesCommand
    /// </summary>
    public static class GetTypesCommand
    {
        /// <summary>
        /// Handler para el command GetTypesCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handler methods
            /// </summary>
            /// <param name="message">Parameter request</param>
            /// <returns>Response the list item type</returns>
            public Response Handle(Request message)
            {
                // Data starts as an empty list, so with no permission granted Count is 0 rather
                // than Data being null.
                var response = new Response();
                response.Data = new List<GenericInfoList>();

                // Each check is independent: a user holding only Incidents on a Simple console
                // gets one entry and Count 1.
                if (PermissionValidator.HasPermition("Changes"))
                {
                    // The id is the numeric RenlazaType value, which callers match against item
                    // type fields such as AddInt6 in GetItemsCommand.
                    response.Data.Add(new GenericInfoList()
                    {
                        Id = Convert.ToInt32(RenlazaType.Change),
                        Name = "CHANGES"
                    });
                }

                if (PermissionValidator.HasPermition("ServiceCalls"))
                {
                    response.Data.Add(new GenericInfoList()
                    {
                        Id = Convert.ToInt32(RenlazaType.ServiceCall),
                        Name = "SERVICECALLS"
                    });
                }

                if (PermissionValidator.HasPermition("Incidents"))
                {
                    response.Data.Add(new GenericInfoList()
                    {
                        Id = Convert.ToInt32(RenlazaType.Incident),
                        Name = "INCIDENTS"
                    });
                }

                // Only the Simple console stops here, and every other console value goes on to the
                // extended types.
                if (message.Console != RenlazaConsoleType.Simple)
                {
                    if (PermissionValidator.HasPermition("Problems"))
                    {
                        response.Data.Add(new GenericInfoList()
                        {
                            Id = Convert.ToInt32(RenlazaType.Problem),
                            Name = "PROBLEMS"
                        });
                    }

                    // Releases are listed under the name RELEASE, and clients that match on names
                    // must use that exact text.
                    if (PermissionValidator.HasPermition("Releases"))
                    {
                        response.Data.Add(new GenericInfoList()
                        {
                            Id = Convert.ToInt32(RenlazaType.Release),
                            Name = "RELEASE"
                        });
                    }

                    // Events and maintenance are added without a permission check whenever the
                    // console is not Simple. A non-Simple console with no permissions still gets
                    // these two entries.
                    response.Data.Add(new GenericInfoList()
                    {
                        Id = Convert.ToInt32(RenlazaType.EventType),
                        Name = "EVENTS"
                    });
                    response.Data.Add(new GenericInfoList()
                    {
                        Id = Convert.ToInt32(RenlazaType.Maintenance),
                        Name = "MAINTENANCE"
                    });
                }

                // Count is taken after all additions, so it matches the entries actually granted.
                response.Count = response.Data.Count;
                return response;
            }
        }

        /// <summary>
        /// Clase Request del command GetTypesCommand
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary> Gets or sets the console type
            /// </summary>
            /// <value>The console type.</value>
            [DataMember]
            public RenlazaConsoleType Console { get; set; }
        }

        /// <summary>
        /// Clase Response del command GetTypesCommand
        /// </summary>       
        public class Response : ListDataInfo<GenericInfoList>
        {            
        }
    }
}
