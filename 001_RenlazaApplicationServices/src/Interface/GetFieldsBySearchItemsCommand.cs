/*
 * Answers a mediator request for the fields a search screen can filter on. The Handler picks a
 * data source by Request.SearchType, and also by ItemType for case searches. It reads SearchField
 * records from one of three contexts resolved from Factory and copies each into a serializable
 * Field through ConstructListFields. The Response carries that list and its count. Search types
 * outside the switch, and case searches on item types other than the five accepted ones, end in an
 * ArgumentException rather than an empty list.
 */
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using static Renlaza.Application.Services.Utils.Generic;
using MediatR;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;

namespace Renlaza.Application.Services.Interface
{
    public class GetFieldsBySearchItemsCommand
    {
        /// <summary>
        /// Copies the six shared properties of each SearchField into a new Field and keeps the
        /// input order. The input list is only read, and an empty input gives an empty list.
        /// </summary>
        public static List<Field> ConstructListFields(List<SearchField> list)
        {
            var fieldList = new List<Field>();
            foreach (var item in list)
            {
                Field field = new Field
                {
                    CatalogId = item.CatalogId,
                    Id = item.Id,
                    Key = item.Key,
                    Member = item.Member,
                    Name = item.Name,
                    Type = item.Type
                };

                fieldList.Add(field);
            }

            return fieldList;
        }

        #region Methods

        /// <summary>
        /// Atiende las solicitudes enviadas desde la aplicación de cliente
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                // Contexts are resolved from Factory on each request, but the switch below uses
                // only one of the three per search type.
                var contextASMSInterface = Factory.Resolve<IInterfaces>();
                var contextASMSTime = Factory.Resolve<ITimes>();
                var contextASMSField = Factory.Resolve<IFields>();
                List<SearchField> searchFields = null;
                // searchFields stays null until a case assigns it. Every branch either assigns it
                // from a context call or throws, so ConstructListFields only runs after one of
                // those calls.
                switch (message.SearchType)
                {
                    case SearchType.AdditionalFields:
                        searchFields = contextASMSField.ListSearchField(message.ItemType);
                        break;

                    // Case searches read form-B interface fields by item type. Only User, Problem,
                    // Case, Change and EventSchedule are accepted; for example, ItemType Task
                    // throws ArgumentException("InvalidItemType").
                    case SearchType.Case:
                        switch (message.ItemType)
                        {
                            case RenlazaType.User:
                            case RenlazaType.Problem:
                            case RenlazaType.Case:
                            case RenlazaType.Change:
                            case RenlazaType.EventSchedule:
                                searchFields = contextASMSInterface.ListSearchField(message.ItemType, InterfaceType.FormB);
                                break;
                            default:
                                throw new ArgumentException("InvalidItemType");
                        }
                        break;

                    // The CI, company, customer and service searches ignore ItemType and use a
                    // fixed item type for each search, read by project. They require ProjectId,
                    // because ProjectId.Value on a null nullable throws InvalidOperationException.
                    case SearchType.Ci:
                        searchFields = contextASMSInterface.ListSearchFieldbyProject(message.ProjectId.Value, RenlazaType.Configuration, InterfaceType.FormB);
                        break;

                    case SearchType.Company:
                        searchFields = contextASMSInterface.ListSearchFieldbyProject(message.ProjectId.Value, RenlazaType.Company, InterfaceType.FormB);
                        break;

                    case SearchType.Customer:
                        searchFields = contextASMSInterface.ListSearchFieldbyProject(message.ProjectId.Value, RenlazaType.Contact, InterfaceType.FormB);
                        break;

                    case SearchType.Service:
                        searchFields = contextASMSInterface.ListSearchFieldbyProject(message.ProjectId.Value, RenlazaType.Service, InterfaceType.FormB);
                        break;

                    // Timer searches take their fields from the times context keyed by ItemType,
                    // in the same way that additional-field searches use the fields context.
                    case SearchType.Timer:
                        searchFields = contextASMSTime.ListSearchField(message.ItemType);

                        break;

                    default:
                        throw new ArgumentException("InvalidSearchType");
                }

                // Count mirrors the number of copied fields; for example, three search fields give
                // Data with three Field entries and Count 3.
                response.Data = ConstructListFields(searchFields);
                response.Count = response.Data.Count;

                return response;
            }
        }

        #endregion Methods

        /// <summary>
        /// Define la clase que contiene los datos recibidos en la solicitud
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets the itemType for 
            /// </summary>
            [Enumeration]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Gets or sets the project Id
            /// </summary>
            public int? ProjectId { get; set; }

            /// <summary>
            /// The Search type
            /// </summary>
            [Required]
            [Enumeration]
            public SearchType SearchType { get; set; }
        }

        /// <summary>
        /// Define la clase que contiene los datos respuesta de la solicitud
        /// </summary>
        public class Response : ListDataInfo<Field>
        {
        }

        #region dataContract

        /// <summary>
        /// Serialized shape of one searchable field. The DataMember names fix the lower-case member
        /// names that appear in the serialized output.
        /// </summary>
        [DataContract]
        public class Field
        {
            /// <summary>
            /// Get or sets the catalog's identificator
            /// </summary>
            [DataMember(Name = "catalogId")]
            public int? CatalogId { get; set; }

            /// <summary>
            /// Get or sets the field's identificator
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets the field key
            /// </summary>
            [DataMember(Name = "key")]
            public string Key { get; set; }

            /// <summary>
            /// Get or sets the item member name
            /// </summary>
            [DataMember(Name = "member")]
            public string Member { get; set; }

            /// <summary>
            /// Get or sets the field name
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Get or sets the filed type
            /// </summary>
            [DataMember(Name = "type")]
            public FieldType Type { get; set; }
        }

        #endregion dataContract
    }
}
