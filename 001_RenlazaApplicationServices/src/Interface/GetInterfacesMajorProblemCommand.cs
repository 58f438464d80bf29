/*
 * Builds the fixed set of five field descriptors used for the major-problem section of an item,
 * with each label translated into the request's language. The Handler needs nothing from the
 * request but Language. Every descriptor gets a Name, Member and Resource key, a translated Label,
 * and visible and enabled flags. Four of the five are mandatory, and
 * UpdateCommand.ValidateMajorProblem enforces those same four when an item is flagged as a major
 * problem.
 */
using Renlaza.Application.Services.Entities;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Entities;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Interface
{
    /// <summary>
    /// comando para obtener la informacion de campos de ItemObject
    /// </summary>
    public class GetInterfacesMajorProblemCommand
    {
        /// <summary>
        /// Clase Handler
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Manejador del evento
            /// </summary>
            /// <param name="message">Mensaje</param>
            /// <returns>Respuesta</returns>
            public Response Handle(Request message)
            {
                // The response carries the descriptor list together with its count, and both are
                // filled in only after all five entries have been added.
                Response response = new Response();
                InterfaceFieldInfo interfacefield;
                // The order in which entries are added is the order the caller receives them:
                // correct actions, incorrect actions, recommendations, third party, follow-up
                // actions.
                List<InterfaceFieldInfo> list = new List<InterfaceFieldInfo>();

                //CorrectActions
                interfacefield = new InterfaceFieldInfo();
                interfacefield.InterfaceId = null;
                interfacefield.Name = "CorrectActions";
                interfacefield.Member = "correctActions";
                interfacefield.Resource = "CorrectActions";
                // Only Label depends on the request. The Resource key is fixed, so a change of
                // Language alters the label text while Name, Member and Resource stay the same.
                interfacefield.Label = Utils.TranslateLabel.Translate(message.Language, interfacefield.Resource);
                // Marking this field mandatory matches UpdateCommand.ValidateMajorProblem, which
                // throws "InvalidCorrectActions" when a major problem has neither stored AddStr2
                // text nor a new correctActions value.
                interfacefield.Mandatory = true;
                interfacefield.Visible = true;
                interfacefield.Enable = true;
               
                list.Add(interfacefield);

                //IncorrectActions
                interfacefield = new InterfaceFieldInfo();
                interfacefield.InterfaceId = null;
                interfacefield.Name = "IncorrectActions";
                interfacefield.Member = "incorrectActions";
                interfacefield.Resource = "IncorrectActions";
                interfacefield.Label = Utils.TranslateLabel.Translate(message.Language, interfacefield.Resource);
                interfacefield.Mandatory = true;
                interfacefield.Visible = true;
                interfacefield.Enable = true;
                
                list.Add(interfacefield);

                //Recomendations
                interfacefield = new InterfaceFieldInfo();
                interfacefield.InterfaceId = null;
                interfacefield.Name = "Recomendations";
                interfacefield.Member = "recomendations";
                interfacefield.Resource = "Recomendations";
                // The translation key keeps the spelling "Recomendations", the same spelling as
                // the Name and Member set just above.
                interfacefield.Label = Utils.TranslateLabel.Translate(message.Language, interfacefield.Resource);
                interfacefield.Mandatory = true;
                interfacefield.Visible = true;
                interfacefield.Enable = true;
                
                list.Add(interfacefield);

                //ThirdParty
                interfacefield = new InterfaceFieldInfo();
                interfacefield.InterfaceId = null;
                interfacefield.Name = "ThirdParty";
                interfacefield.Member = "thirdParty";
                interfacefield.Resource = "ThirdParty";
                interfacefield.Label = Utils.TranslateLabel.Translate(message.Language, interfacefield.Resource);
                // ThirdParty is the only one of the five fields that is not mandatory, and
                // ValidateMajorProblem in UpdateCommand has no check for it either.
                interfacefield.Mandatory = false;
                interfacefield.Visible = true;
                interfacefield.Enable = true;
                
                list.Add(interfacefield);

                //FollowUpActions
                interfacefield = new InterfaceFieldInfo();
                interfacefield.InterfaceId = null;
                interfacefield.Name = "FollowUpActions";
                interfacefield.Member = "followUpActions";
                interfacefield.Resource = "FollowUpActions";
                interfacefield.Label = Utils.TranslateLabel.Translate(message.Language, interfacefield.Resource);
                interfacefield.Mandatory = true;
                interfacefield.Visible = true;
                interfacefield.Enable = true;
                
                list.Add(interfacefield);

                // The list is built the same way on every call, so Count is always 5.
                response.Data = list;
                response.Count = list.Count;

                return response;
            }
        }

        /// <summary>
        /// Contrato de entrada
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            #region propiedades

            /// <summary>
            /// Idioma
            /// </summary>
            public Language Language { get; set; }

            #endregion
        }

        /// <summary>
        /// Contrato de salida
        /// </summary>
        public class Response : ListDataInfo<InterfaceFieldInfo>
        {
        }
    }
}
