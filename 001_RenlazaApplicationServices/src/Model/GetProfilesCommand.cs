/*
 * Handles a MediatR request that lists the profiles for an item: the handler resolves the
 * model-profiles service, queries it with the request's Type and Id, and turns each result into an
 * Id/Name pair in the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using Renlaza.Application.Services.Entities;

namespace Renlaza.Application.Services.Model
{
    public static class GetProfilesCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                var modelprofile = Factory.Resolve<IModelProfiles>();
                List<ModelProfileInfo> data = null;
                data = modelprofile.ListbyModel(message.Type, message.Id);
                response.Data = (from x in data select new GenericInfoList { Id=x.Id, Name=x.Name }).ToList();
                // Count is read from the projected list, so it always equals the number of entries
                // in Data.
                response.Count = response.Data.Count;
                return response;
            }
        }

        public class Request : IRequest<Response>
        {
            public int Id { get; set; }
            public RenlazaType Type { get; set; }
        }

        [DataContract]
        public class Response : ListDataInfo<GenericInfoList>
        {
        }
    }
}
