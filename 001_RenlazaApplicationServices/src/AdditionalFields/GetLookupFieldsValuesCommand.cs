using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using static Renlaza.Application.Services.Utils.Generic;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CatalogValueInfo = Renlaza.Common.Entities.CatalogValuesInfo;
using FieldValueDataInfo = Renlaza.ASMS.Entities.FieldValueInfo;

namespace Renlaza.Application.Services.AdditionalFields
{
    /// <summary>
    /// Permite consultar los valores de un campo lista de una categoria
    /// </summary>
    public static class GetLookupFieldsValuesCommand
    {
        /// <summary>
        /// Se encarga de instanciar la respuesta con la información de parentesco de un catalogo
        /// </summary>
        /// <param name="listCatalogs">lista de datos que deben ser completados con la información de parentesco</param>
        /// <param name="id">identificador del catalogo</param>
        /// <returns>Lista completa de la información incluyendo la columna HasChild</returns>
        internal static List<FieldValueInfo> ConstructListCatalog(List<CatalogValueInfo> listCatalogs, int id)
        {
            // Resolved once per call and reused for every entry, so all HasChild checks go to the
            // same business instance.
            ICatalogs catalogs = Factory.Resolve<ICatalogs>();
            List<FieldValueInfo> constructList = new List<FieldValueInfo>();
            FieldValueInfo fieldValueInfo = null;
            // The output keeps the order and the count of listCatalogs; an empty input gives an
            // empty list, not null.
            foreach (CatalogValueInfo catalogValue in listCatalogs)
            {
                // Status, Order, Key and Description are copied as they come, with no filter, so
                // inactive catalog values are returned too.
                fieldValueInfo = new FieldValueInfo
                {
                    CatalogId = catalogValue.CatalogId,
                    Description = catalogValue.Description,
                    HasChild = catalogs.ListValues(id).Where(x => x.ParentId.Equals(catalogValue.Id)).ToList().Count > 0,
                    Id = catalogValue.Id,
                    Key = catalogValue.Key,
                    Order = catalogValue.Order,
                    ParentId = catalogValue.ParentId,
                    Status = catalogValue.Status,
                    Name = catalogValue.Value

                };
                // Name takes the catalog Value; clients read the text of both catalog values and
                // field values from Name.
                constructList.Add(fieldValueInfo);
            }
            return constructList;
        }

        /// <summary>
        /// Se encarga de instanciar la respuesta con la información de parentesco 
        /// </summary>
        /// <param name="listFields">lista de datos que deben ser completados con la información de parentesco</param>
        /// <param name="id">identificador del campo</param>
        /// <returns>Lista completa de la información incluyendo la columna HasChild</returns>
        internal static List<FieldValueInfo> ConstructListFields(List<FieldValueDataInfo> listFields, int id)
        {
            // Same shape as ConstructListCatalog, but for values of a list or tree field; only
            // FieldId, Id, ParentId, Name and HasChild are filled, and CatalogId, Order and Status
            // stay at their defaults of zero.
            IFields fields = Factory.Resolve<IFields>();
            List<FieldValueInfo> constructList = new List<FieldValueInfo>();
            FieldValueInfo fieldValueInfo = null;
            // One ListValues(id) call per entry decides HasChild, over every value of the field,
            // so a child is found even when it is not in listFields.
            foreach (FieldValueDataInfo catalogValue in listFields)
            {
                fieldValueInfo = new FieldValueInfo
                {
                    FieldId = catalogValue.FieldId,
                    HasChild = fields.ListValues(id).Where(x => x.ParentId.Equals(catalogValue.Id)).ToList().Count > 0,
                    Id = catalogValue.Id,
                    ParentId = catalogValue.ParentId,
                    Name = catalogValue.Value
                };
                constructList.Add(fieldValueInfo);
            }
            return constructList;
        }

        /// <summary>
        /// Handler para obtener los valores de los campos adicionales de tipo lista y catalogo
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                //genera la respuesta
                var result = new Response();

                IFields fieldsBusiness = Factory.Resolve<IFields>();
                ICatalogs catalogBusiness = Factory.Resolve<ICatalogs>();
                List<FieldValueDataInfo> listLookupFields = new List<FieldValueDataInfo>();
                List<CatalogValueInfo> listLookupCatalogs = new List<CatalogValueInfo>();

                // Lookup and Tree read values by the field Id; LookupCatalog and TreeCatalog read
                // them by CatalogId and ignore Id. Any other field type is rejected with
                // "InvalidFieldType".
                switch (message.FieldType)
                {
                    case FieldType.Lookup:
                    case FieldType.Tree:
                        // A DataType outside All, Child and Parent matches no case, so the list
                        // stays empty and the response has Count 0 instead of an error.
                        switch (message.DataType)
                        {
                            case DataTreeType.All: listLookupFields = fieldsBusiness.ListValues(message.Id); break;
                            // ParentId is nullable on both sides, so a Child request without
                            // parentId matches the values with no parent, which are the same
                            // entries a Parent request returns.
                            case DataTreeType.Child: listLookupFields = fieldsBusiness.ListValues(message.Id).Where(x => x.ParentId.Equals(message.ParentId)).ToList(); break;
                            // Parent returns only the top level, the values with a null ParentId;
                            // HasChild then tells the client which of them can be expanded.
                            case DataTreeType.Parent: listLookupFields = fieldsBusiness.ListValues(message.Id).Where(x => !x.ParentId.HasValue).ToList(); break;
                        }
                        result.Data = ConstructListFields(listLookupFields, message.Id);
                        // Count is the number of returned entries after the Child or Parent
                        // filter, not the total number of values of the field.
                        result.Count = listLookupFields.Count;
                        break;
                    case FieldType.LookupCatalog:                    
                    case FieldType.TreeCatalog:
                        switch (message.DataType)
                        {
                            case DataTreeType.All: listLookupCatalogs = catalogBusiness.ListValues(message.CatalogId); break;
                            // Same filter as for fields: a null ParentId in the request returns
                            // the root catalog values.
                            case DataTreeType.Child: listLookupCatalogs = catalogBusiness.ListValues(message.CatalogId).Where(x => x.ParentId.Equals(message.ParentId)).ToList(); break;
                            case DataTreeType.Parent: listLookupCatalogs = catalogBusiness.ListValues(message.CatalogId).Where(x => !x.ParentId.HasValue).ToList(); break;
                        }
                        result.Data = ConstructListCatalog(listLookupCatalogs, message.CatalogId);
                        // Count follows the filtered catalog list, so for Child it is the number
                        // of direct children of ParentId.
                        result.Count = listLookupCatalogs.Count;
                        break;
                    default: throw new ArgumentException("InvalidFieldType");
                }

                //retorna la respuesta
                return result;
            }
        }

        /// <summary>
        /// Representa la solicitud para obtener los valores de un campo lista o de un catalogo
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el identificador de la categoria
            /// </summary>
            [DataMember(Name = "catalogId")]
            public int CatalogId { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de datos del arbol que se consulta
            /// </summary>
            [DataMember(Name = "dataType")]
            public DataTreeType DataType { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de campo
            /// </summary>
            [DataMember(Name = "fieldType"), Required]
            public FieldType FieldType { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del campo
            /// </summary>
            [DataMember(Name = "id"), Required]
            public int Id { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del padre
            /// </summary>
            [DataMember(Name = "parentId")]            
            public int? ParentId { get; set; }
        }

        /// <summary>
        /// Respuesta para listar los valores de un campo lista o de un catalogo
        /// </summary>
        public class Response : ListDataInfo<FieldValueInfo>
        {

        }

        /// <summary>
        /// Representa la información del campo adicional con su valor
        /// </summary>
        [DataContract]
        public class FieldValueInfo
        {
            /// <summary>
            /// Obtiene o establece el identificador de la categoria del catalogo
            /// </summary>
            [DataMember(Name = "catalogId")]
            public int CatalogId { get; set; }

            /// <summary>
            /// Obtiene o establece la descripcion del catalogo
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del campo
            /// </summary>
            [DataMember(Name = "fieldId")]
            public int? FieldId { get; set; }

            /// <summary>
            /// Obtiene o establece el valor que indica si tiene un hijo en el catalogo
            /// </summary>
            [DataMember(Name = "hasChild")]
            public bool HasChild { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del valor
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador
            /// </summary>
            [DataMember(Name = "key")]
            public string Key { get; set; }

            /// <summary>
            /// Obtiene o establece el nombre del valor del catalogo o campo
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Obtiene o establece el orden del valor del catalogo
            /// </summary>
            [DataMember(Name = "order")]
            public int Order { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del valor del padre
            /// </summary>
            [DataMember(Name = "parentId")]
            public int? ParentId { get; set; }

            /// <summary>
            /// Obtiene o establece el status del valor
            /// </summary>
            [DataMember(Name = "status")]
            public int Status { get; set; }
        }
    }
}
