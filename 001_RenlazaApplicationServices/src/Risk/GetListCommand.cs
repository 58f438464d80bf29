/*
 * Returns the fixed risk level choices Low, Medium and High with ids 1, 2 and 3.
 * TranslateLabel.Translate gives their names in the requested language. No service is called.
 */
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Entities;
using MediatR;
using System.Collections.Generic;
using static Renlaza.Application.Services.Risk.GetListCommand;

namespace Renlaza.Application.Services.Risk
{
    public static class GetListCommand
    {
        public class Request
            : IRequest<Response>
        {
            /// <summary>
            /// Selects the language into which each label is translated.
            /// </summary>
            public Language Language { get; set; }
        }

        public class Response
            : ListDataInfo<Entities.FieldDataInt>
        { }

        public class Handler
            : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                // Data starts empty and the entries are added one by one. The order of the Add
                // calls sets the order of the list.
                Response response = new Response
                {
                    Data = new List<FieldDataInt>()
                };

                response.Data.Add(new FieldDataInt
                {
                    Id = 1,
                    Name = TranslateLabel.Translate(message.Language, "Low")
                });

                response.Data.Add(new FieldDataInt
                {
                    Id = 2,
                    Name = TranslateLabel.Translate(message.Language, "Medium")
                });

                response.Data.Add(new FieldDataInt
                {
                    Id = 3,
                    Name = TranslateLabel.Translate(message.Language, "High")
                });

                // Always 3.
                response.Count = response.Data.Count;
                return response;
            }
        }
    }
}
