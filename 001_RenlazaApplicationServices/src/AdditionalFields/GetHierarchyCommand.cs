/*
 * Builds a dotted path for one catalog value by walking its parent links up to a root and then
 * joining the names from the root down. The handler resolves the catalogs business object and
 * loads every value of the requested catalog once. Each step of the walk is then an in-memory
 * lookup in that list. Only list and tree-list field types are accepted; any other type raises
 * ArgumentException with an error key. The request carries the field type, value id and catalog
 * id, and the response carries the joined path.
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
using Constants = Renlaza.Application.Services.Constants;

namespace Renlaza.Application.Services.AdditionalFields
{
    public static class GetHierarchyCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                ICatalogs catalogBusiness = Factory.Resolve<ICatalogs>();

                List<CatalogValuesInfo> catalogValues = null;
                CatalogValuesInfo catalogValuesInfo = null;
                var hierarchyList = new List<string>();

                // Note and Money are rejected by name, and every other unlisted type falls to the
                // default branch, so both give the same InvalidFieldType key.
                switch (message.FieldType)
                {
                    case FieldType.Note:
                    case FieldType.Money:
                        throw new ArgumentException(Constants.ErrorKey.InvalidFieldType);
                    case FieldType.List:
                    case FieldType.TreeList:

                        // The whole catalog is fetched once so that each parent step below is a
                        // search of this list rather than another lookup call.
                        catalogValues = catalogBusiness.ListValues(message.CatalogId);

                        catalogValuesInfo = catalogValues.Find(x => x.Id.Equals(message.Id));
                        int id = message.Id;
                        // An id that is not among this catalog's values stops the request with
                        // InvalidAdditionalFieldId.
                        if (catalogValuesInfo == null)
                        {
                            throw new ArgumentException(Constants.ErrorKey.InvalidAdditionalFieldId);
                        }

                        if (catalogValuesInfo.ParentId != null)
                        {
                            // Each pass appends the current value and moves to its parent, ending
                            // on a value with no parent, which is appended after the loop so the
                            // root is included. Example: A (id 1, no parent), B (id 2, parent 1),
                            // C (id 3, parent 2) and a request for id 3 collect C, B, A.
                            do
                            {
                                hierarchyList.Add(catalogValuesInfo.Value);
                                id = catalogValuesInfo.ParentId.Value;

                                catalogValuesInfo = catalogValues.Find(x => x.Id.Equals(id));

                            } while (catalogValuesInfo.ParentId != null);
                            hierarchyList.Add(catalogValuesInfo.Value);
                        }
                        else
                        {
                            hierarchyList.Add(catalogValuesInfo.Value);
                        }

                        // Reversing puts the root first, so C, B, A becomes A, B, C.
                        hierarchyList.Reverse();

                        // The empty check lets the first segment start the string with no leading
                        // dot, and each later segment is added after a dot: A, B, C gives "A.B.C",
                        // and a value with no parent gives just its own name.
                        foreach (var hierarchy in hierarchyList)
                        {
                            if (string.IsNullOrEmpty(response.Hierarchy))
                            {
                                response.Hierarchy = hierarchy.Trim();
                            }
                            else
                            {
                                response.Hierarchy = response.Hierarchy + "." + hierarchy;
                            }
                        }


                        break;

                    default:
                        throw new ArgumentException(Constants.ErrorKey.InvalidFieldType);
                }



                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember(Name = "fieldType")]
            [Required]
            public FieldType FieldType { get; set; }
            [DataMember(Name = Constants.FieldsKeys.Id)]
            [Required]
            public int Id { get; set; }
            [DataMember(Name = "catalogId")]
            [Required]
            public int CatalogId { get; set; }
        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "hierarchy")]
            public string Hierarchy { get; set; }
        }


    }
}
