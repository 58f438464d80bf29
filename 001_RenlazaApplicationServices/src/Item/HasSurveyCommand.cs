using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Nombre Comando: HasSurveyCommand
    /// Descripción: Comando para consultar si un caso tiene encuestas diligenciadas
    /// Mantis: 193017
    /// </summary>
    public static class HasSurveyCommand
    {
        /// <summary>
        /// Manejador del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Método para ejecutar el comando
            /// </summary>
            /// <param name="message">Parámetros de entrada</param>
            /// <returns>Salida del comando</returns>
            public Response Handle(Request message)
            {
                Response responsePacket = new Response
                {
                    Result = false
                };

                ISurvey surveyInterface = Factory.Resolve<ISurvey>();
                List<Renlaza.Component.Survey.Entities.SurveyInfo> listSurvey = null;

                // No item lookup is made here. The id and the request's ItemType go straight to
                // ListbyItem, so this handler does not reject an unknown id.
                listSurvey = surveyInterface.ListbyItem(message.Id, message.ItemType);

                switch (message.ConsoleType)
                {
                    case RenlazaConsoleType.Client:
                    case RenlazaConsoleType.Administrator:
                        // Client and Administrator count only answered surveys, the opposite of
                        // GetSurveysCommand, which lists unanswered ones.
                        listSurvey = listSurvey.Where(x => x.IsAnswered.Equals(true)).ToList();
                        break;
                    case RenlazaConsoleType.Agent:
                        // Agent consoles are refused. Any other console counts every survey,
                        // answered or not.
                        throw new ArgumentException("InvalidConsole");
                    default:
                        break;
                }

                // Count is only set together with Result true. With no surveys both stay at their
                // defaults, false and 0. Count here is surveys, not respondents.
                if (listSurvey.Count > 0)
                {
                    responsePacket.Result = true;
                    responsePacket.Count = listSurvey.Count;
                }

                return responsePacket;
            }
        }
        
        /// <summary>
        /// Paramétros de entrada del comando
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {            
            /// <summary>
            /// Tipo de consola Admin, Agent, Client
            ///</summary>
            [DataMember(Name = "consoleType")]
            [Enumeration]
            public RenlazaConsoleType ConsoleType { get; set; }

            /// <summary>
            /// Id del caso a consultar la información.
            ///</summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Tipo de ítems Cmdb, Incident, ...
            ///</summary>
            [DataMember(Name = "itemType")]
            [Enumeration]
            public RenlazaType ItemType { get; set; }

        }

        /// <summary>
        /// Estructura de respuesta del comando
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Retorna true si existe encuestas para el caso
            ///</summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }

            /// <summary>
            /// Retorna la cantidad de encuestas diligenciadas
            ///</summary>
            [DataMember(Name = "count")]
            public int Count { get; set; }
        }

    }
}
