namespace Renlaza.Application.Services.Mail
{
    using Renlaza.Application.Services.Utils;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using MediatR;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using static Renlaza.Application.Services.Utils.Generic;

    /// <summary>
    /// Lista los tag agregados de un modelo (plantilla)
    /// </summary>
    public static class TagListCommand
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
            /// <returns>Retorna la respuesta de la operación -> lista de tags</returns>
            public Response Handle(Request message)
            {
                // Both services are resolved up front, although each tag type reads from only one
                // of them.
                IInterfaces interfaces = Factory.Resolve<IInterfaces>();
                IFields fields = Factory.Resolve<IFields>();

                Response _result = null;
                List<Renlaza.ASMS.Entities.SearchField> list = null;

                // The first pass picks the field source by tag type. The list stays null when no
                // source applies, for example AdditionalFields with no ModelId and not both
                // ItemType and ProjectId.
                switch (message.Type)
                {
                    case TagType.AdditionalFields:
                        // A model id takes precedence over the item type and project pair.
                        // ProjectId is consulted only when ModelId is absent.
                        if (message.ModelId.HasValue)
                        {
                            list = fields.ListSearchFieldbyModel(message.ModelId.Value, InterfaceType.List);
                        }
                        else if (message.ItemType.HasValue)
                        {
                            if (message.ProjectId.HasValue)
                            {
                                list = fields.ListSearchFieldbyProject(message.ItemType.Value, message.ProjectId.Value, InterfaceType.List);
                            }
                        }

                        break;
                    case TagType.Case:
                        // Case tags use the requested item type's list fields.
                        list = interfaces.ListSearchField(message.ItemType.Value, InterfaceType.List);
                        break;
                    case TagType.User:
                        // User tags ignore ItemType and always read the user type's list fields.
                        list = interfaces.ListSearchField(RenlazaType.User, InterfaceType.List);
                        break;
                    default:
                        break;
                }

                // A null list yields a null response rather than an empty one, so callers must
                // handle null.
                if (list != null)
                {
                    _result = new Response();

                    // The second pass builds the placeholder key per tag type. Additional fields
                    // use "{{Fields." plus Member, user tags use "{{User." plus Key, and anything
                    // else uses "{{" plus Key. For a field whose Member is "Code", the
                    // additional-field tag is "{{Fields.Code}}".
                    switch (message.Type)
                    {
                        case TagType.AdditionalFields:

                            // Sorting uses the untranslated name, so the display order can differ
                            // from the order of the translated labels.
                            _result.Data = list.OrderBy(x => x.Name)
                                .Select(x => new GenericList()
                                {
                                    Key = "{{Fields." + x.Member + "}}",
                                    Member = x.Member,
                                    Name = TranslateLabel.Translate(message.Language, x.Name),
                                    Type = x.Type.ToString()
                                }).ToList();

                            break;
                        case TagType.User:

                            _result.Data = list.OrderBy(x => x.Name)
                                .Select(x => new GenericList()
                                {
                                    Key = "{{User." + x.Key + "}}",
                                    Member = x.Member,
                                    Name = TranslateLabel.Translate(message.Language, x.Name),
                                    Type = x.Type.ToString()
                                }).ToList();
                            break;
                        default:

                            _result.Data = list.OrderBy(x => x.Name)
                                .Select(x => new GenericList()
                                {
                                    Key = "{{" + x.Key + "}}",
                                    Member = x.Member,
                                    Name = TranslateLabel.Translate(message.Language, x.Name),
                                    Type = x.Type.ToString()
                                }).ToList();

                            // The voting link placeholder is removed only from the non-field,
                            // non-user lists. It is matched on the exact key text.
                            GenericList voting = _result.Data.Find(x => x.Key.Equals("{{VotingLink}}"));
                            if (voting != null)
                            {
                                _result.Data.Remove(voting);
                            }

                            break;
                    }

                    // Count is taken from the source list before the removal, so it can be one
                    // more than Data.Count when the voting tag was present.
                    _result.Count = list.Count;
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
            /// Identifica si la lista de tags es de un caso o solicitud
            /// </summary>
            public RenlazaType? ItemType { get; set; }

            /// <summary>
            /// Identificador del modelo (plantilla)
            /// </summary>
            public int? ModelId { get; set; }

            /// <summary>
            /// Identificador de un proyecto
            /// </summary>
            public int? ProjectId { get; set; }

            /// <summary>
            /// Tipo de lista de tags.
            /// <list type="bullet">
            /// <item>Case: tags del caso</item>
            /// <item>AdditionalFields: tags de campos adicionales</item>
            /// <item>User: tags de usuario</item>
            /// </list>
            /// </summary>
            public TagType Type { get; set; }

            /// <summary>
            /// Identifica el idioma Backend (API)
            /// </summary>
            public Language Language { get; set; }
        }

        /// <summary>
        /// Response entrega la lista de tags
        /// </summary>
        public class Response : ListDataInfo<GenericList>
        {
        }

        /// <summary>
        /// Información de un tag
        /// </summary>
        [DataContract]
        public class GenericList
        {
            /// <summary>
            /// Llave del tag
            /// </summary>
            [DataMember(Name = "key")]
            public string Key { get; set; }

            /// <summary>
            /// Miembro del campo
            /// </summary>
            [DataMember(Name = "member")]
            public string Member { get; set; }

            /// <summary>
            /// Nombre traducido del campo
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Tipo del campo
            /// </summary>
            [DataMember(Name = "type")]
            public string Type { get; set; }
        }
    }
}
