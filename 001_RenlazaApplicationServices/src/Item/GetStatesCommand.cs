namespace Renlaza.Application.Services.Item
{
    using Renlaza.Application.Services.Utils;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using static Renlaza.Application.Services.Utils.Generic;

    /// <summary>
    /// Get state of the Model
    /// </summary>
    public static class GetStatesCommand
    {
        /// <summary>
        /// Maneja el request y <c>return</c> la respuesta
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Maneja la solicitud y <c>return</c> la respuesta
            /// </summary>
            /// <param name="message">Request</param>
            /// <returns>Retorna la respuesta de la operación</returns>
            public Response Handle(Request message)
            {
                Response _result = new Response();

                List<StatusInfo> states = null;
                IModel modelList = Factory.Resolve<IModel>();
                IStatus state = Factory.Resolve<IStatus>();

                // Data is initialised before the checks, so an empty Types list returns an empty
                // list. In that case Count keeps its default.
                _result.Data = new List<Model>();
                Model model = null;

                if (message.Types.Count > 0)
                {
                    foreach (Type type in message.Types)
                    {
                        // Each requested type lists its own models. The same type given twice
                        // produces duplicate entries.
                        List<ModelInfo> modelInfo = modelList.ListbyType(type.ItemType);

                        if (modelInfo.Count > 0)
                        {
                            foreach (ModelInfo item in modelInfo)
                            {
                                // Only the initial states of each model are listed, not its full
                                // workflow.
                                states = state.ListInitialbyModel(type.ItemType, item.Id);

                                // Models with no initial states are left out entirely.
                                if (states.Count > 0)
                                {
                                    // The type name is translated from the enum member name, for
                                    // example the label for "Case".
                                    model = new Model
                                    {
                                        Id = item.Id,
                                        ItemType = type.ItemType,
                                        ItemTypeName = TranslateLabel.Translate(message.Language, type.ItemType.ToString()),
                                        Name = item.Name,
                                        StateList = new List<State>()
                                    };

                                    foreach (ASMS.Entities.StatusInfo itemState in states)
                                    {
                                        model.StateList.Add(new State
                                        {
                                            Background = itemState.BackgroundColorRgb,
                                            Foreground = itemState.ForegroundColorRgb,
                                            Id = itemState.Id,
                                            Name = itemState.Name
                                        });
                                    }

                                    _result.Data.Add(model);
                                }
                            }
                        }
                    }

                    // Count reflects only the models that have at least one initial state, not all
                    // models scanned.
                    _result.Count = _result.Data.Count;
                }

                return _result;
            }
        }

        /// <summary>
        /// Request para el modelo, contrato del servicio
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Modelos a listar informacion
            /// </summary>
            [Required]
            [Enumeration]
            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }

            /// <summary>
            /// Language of the informacion
            /// </summary>
            public Language Language { get; set; }
        }

        /// <summary>
        /// Response de modelo
        /// </summary>
        public class Response : ListDataInfo<Model>
        {
        }

        /// <summary>
        /// Model
        /// </summary>
        [DataContract]
        public class Model
        {
            /// <summary>
            /// Model id
            /// </summary>
            [DataMember(Name = "modelId")]
            public int Id { get; set; }

            /// <summary>
            /// Name
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Id identifika el tipo de codigo (Caso o solicitud)
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Id identifika el tipo de codigo (Caso o solicitud)
            /// </summary>
            [DataMember(Name = "itemTypename")]
            public string ItemTypeName { get; set; }

            /// <summary>
            /// State list
            /// </summary>
            [DataMember(Name = "states")]
            public List<State> StateList { get; set; }
        }

        /// <summary>
        /// State structure
        /// </summary>
        [DataContract]
        public class State
        {
            /// <summary>
            /// Id
            /// </summary>
            [DataMember(Name = "stateId")]
            public int Id { get; set; }

            /// <summary>
            /// Name
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Foregound color
            /// </summary>
            [DataMember(Name = "foreground")]
            public string Foreground { get; set; }

            /// <summary>
            /// Background color
            /// </summary>
            [DataMember(Name = "background")]
            public string Background { get; set; }
        }

        /// <summary>
        /// Modelo del tipo
        /// </summary>
        [DataContract]
        public class Type
        {
            /// <summary>
            ///  Id identifika el tipo de codigo de los estados (CaseType)
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }
        }
    }
}
