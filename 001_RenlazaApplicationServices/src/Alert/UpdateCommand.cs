/*
 * Changes the status of one stored alert. The handler resolves IAlarms, loads the alert by Id,
 * assigns the request's status and saves it with Update. An unknown Id raises ArgumentException
 * with the InvalidItemId key instead of returning a response.
 */
using System;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Alert
{
    public static class UpdateCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response
                {
                    Result = false
                };

                IAlarms alarms = Factory.Resolve<IAlarms>();
                AlertInfo alert = alarms.GetObject(message.Id);

                // Result turns true only after Update returns.
                if (alert != null)
                {
                    alert.Status = message._State;
                    alarms.Update(alert);
                    response.Result = true;
                }
                else
                {
                    throw new ArgumentException(Constants.ErrorKey.InvalidItemId);
                }

                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember]
            [Required]
            public int Id { get; set; }
            /// <summary>
            /// This property has no DataMember, so serialization leaves it unset, and the handler
            /// reads it rather than State when assigning the alert status.
            /// </summary>
            public AlertStatusCode _State { get; set; }
            [DataMember(Name = "state")]
            [Required]
            public string State { get; set; }
        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}
