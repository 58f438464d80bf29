/*
 * Reads one setting value by key and returns it as text. The handler picks a typed read from the
 * request's ValueType. It asks the setting business object for the value, passing the key,
 * application code, project id and optional item type. Typed results are then converted to a
 * string.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Setting
{
    public static class GetValueCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                var settingsBusiness = Factory.Resolve<ASMS.Interfaces.ISetting>();

                // Upper-casing makes the match case-insensitive, so "int" and "Int" both reach the
                // INT branch. A null ValueType throws at ToUpper before the switch is reached.
                switch (message.ValueType.ToUpper())
                {
                    case "STRING":
                        response.Value = settingsBusiness.GetValue<string>(message.Key, message._ApplicationCode, message.ProjectId, message.Type);
                        break;
                    case "INT":
                        int? retInt = settingsBusiness.GetValue<int?>(message.Key, message._ApplicationCode, message.ProjectId, message.Type);
                        // A missing int setting yields an empty string rather than null; a stored
                        // 42 becomes "42".
                        response.Value = retInt != null ? retInt.ToString() : string.Empty;
                        break;
                    case "BOOL":
                        bool? retBool = settingsBusiness.GetValue<bool?>(message.Key, message._ApplicationCode, message.ProjectId, message.Type);
                        // Booleans use bool's ToString, so true comes back as "True".
                        response.Value = retBool != null ? retBool.ToString() : string.Empty;
                        break;
                    default:
                        // Any other value type, such as "DATE", is rejected with this exception.
                        throw new ArgumentException("InvalidValueType");
                }

                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember(Name = "applicationCode")]
            [Required]
            public string ApplicationCode { get; set; }

            /// <summary>
            /// The handler passes this enum form; Handle does not read the string ApplicationCode
            /// above.
            /// </summary>
            [DataMember]
            [Required]
            public ApplicationCode _ApplicationCode { get; set; }

            [DataMember(Name = "type")]
            public RenlazaType? Type { get; set; }

            [DataMember(Name = "key")]
            [Required]
            public string Key { get; set; }

            [DataMember(Name = "valueType")]
            [Required]
            public string ValueType { get; set; }

            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }
        }

        [DataContract]
        public class Response
        {
            /// <summary>
            /// Retorna o Asigna el Value
            /// </summary>
            [DataMember(Name = "value")]
            public string Value { get; set; }
        }
    }
}
