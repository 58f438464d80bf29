/*
 * Answers a mediator request for the selectable values of one search field, returned as name/value
 * pairs. The Handler picks the source by Request.FieldType. Yes/no fields get two fixed entries,
 * and catalog fields are looked up through the fields or interfaces context depending on
 * SearchType. Process-relation fields echo the project and field ids back. ConstructList then maps
 * each SearchValue into a FieldList, and the Response holds that list with its count.
 */
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using static Renlaza.Application.Services.Utils.Generic;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;

namespace Renlaza.Application.Services.Interface
{
    public class GetFieldsListBySearchItemsCommand
    {
        /// <summary>
        /// Maps each SearchValue to a FieldList, putting the source Id into Value. Order is kept,
        /// so the ListYesNo case yields True/"1" followed by False/"0".
        /// </summary>
        public static List<FieldList> ConstructList(List<SearchValue> list)
        {
            var fieldList = new List<FieldList>();
            foreach (var item in list)
            {
                FieldList field = new FieldList
                {
                    Name = item.Name,
                    Value = item.Id                                       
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
                var contextASMSInterface = Factory.Resolve<IInterfaces>();
                var contextASMSField = Factory.Resolve<IFields>();

                // This language value is passed unchanged to the customer, company and default
                // catalog lookups; the service lookup passes 0 in its place.
                int language = 1;
                List<SearchValue> searchFielddValues = null;

                string value = string.Empty;

                switch(message.FieldType)
                {
                    case FieldType.ListYesNo:
                        searchFielddValues = new List<SearchValue>();
                        searchFielddValues.Add(new SearchValue { Name = "True", Id = "1" });
                        searchFielddValues.Add(new SearchValue { Name = "False", Id = "0" });
                        break;
                    // Catalog values for additional fields come from the fields context by FieldId
                    // alone. Every other search type goes to the interfaces context, which needs
                    // ProjectId, since a null ProjectId makes .Value throw
                    // InvalidOperationException.
                    case FieldType.Catalog:
                        switch (message.SearchType)
                        {
                            case SearchType.AdditionalFields:
                                searchFielddValues = contextASMSField.ListSearchValues(message.FieldId);
                                break;
                            case SearchType.Customer:
                            case SearchType.Company:
                                searchFielddValues = contextASMSInterface.ListSearchValues(value, message.FieldId, message.ProjectId.Value, language, message.ItemType);
                                break;
                            // Service searches differ from customer, company and default searches
                            // only in the language argument, which is 0 here.
                            case SearchType.Service:
                                searchFielddValues = contextASMSInterface.ListSearchValues(value, message.FieldId, message.ProjectId.Value, 0, message.ItemType);
                                break;
                            default:
                                searchFielddValues = contextASMSInterface.ListSearchValues(value, message.FieldId, message.ProjectId.Value, language, message.ItemType);
                                break;
                        }
                        break;
                    // Process-relation fields do no lookup and return two entries built from the
                    // request's own ids. For example, ProjectId 7 and FieldId 12 give Project/"7"
                    // and FieldId/"12". ProjectId must be set here as well.
                    case FieldType.ProcessRelation:
                        searchFielddValues = new List<SearchValue>();
                        searchFielddValues.Add(new SearchValue { Name = "Project", Id = message.ProjectId.Value.ToString() });
                        searchFielddValues.Add(new SearchValue { Name = "FieldId", Id = message.FieldId.ToString() });
                        break;
                }

                response.Data = ConstructList(searchFielddValues);
                response.Count = response.Data.Count;

                return response;
            }
        }

        #endregion Methods

        // Define la clase que contiene los datos recibidos en la solicitud
        [DataContract]
        public class Request : IRequest<Response>
        {
            [Enumeration]
            [Required]
            public FieldType FieldType { get; set; }

            /// <summary>
            /// FieldId selects the field whose values are listed; the ListYesNo case does not read
            /// it.
            /// </summary>
            [Required]
            public int FieldId { get; set; }

            [Enumeration]
            public RenlazaType ItemType { get; set; }

            public int? ProjectId { get; set; }

            /// <summary>
            /// SearchType is only consulted when FieldType is Catalog.
            /// </summary>
            [Enumeration]
            public SearchType SearchType { get; set; }
        }

        /// <summary>
        /// Define la clase que contiene los datos respuesta de la solicitud
        /// </summary>
        public class Response : ListDataInfo<FieldList>
        {

        }

        /// <summary>
        /// Serialized name/value pair. Value is a string so that lookup ids, the fixed "1"/"0"
        /// flags and the echoed ids all share one type.
        /// </summary>
        [DataContract]
        public class FieldList
        {

            /// <summary>
            /// Get or sets the value
            /// </summary>
            [DataMember(Name = "value")]
            public string Value { get; set; }

            /// <summary>
            /// Get or sets the name
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
        }
    }
}
