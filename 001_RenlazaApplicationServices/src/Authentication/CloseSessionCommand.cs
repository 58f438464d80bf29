/*
 * Ends the current web session, then clears temporary upload files, and reports success once both
 * steps finish.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

using static Renlaza.Common.Web.Controller;
using MediatR;
using Renlaza.Application.Services.Utils;

namespace Renlaza.Application.Services.Authentication
{
    public static class CloseSessionCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response() { Result = false };

                try
                {
                    Renlaza.Common.Web.Controller.Authentication.CloseSession();

                    // Temp files are deleted only when the PathToDelete directory exists.
                    // DeleteTempFiles gets null here instead of a concept, unlike the per-article
                    // calls in AddCommand.
                    if (Directory.Exists(Utils.File.PathToDelete))
                    {
                        Utils.File.DeleteTempFiles(null);
                    }

                    // Result becomes true only after both steps; an exception from either one
                    // leaves the handler before this line.
                    response.Result = true;
                }
                catch (Exception ex) { throw ex; }

                return response;
            }
        }

        public class Request : IRequest<Response> 
        {
        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "result")]
            public bool Result { get; set;  }
        }
    }
}
