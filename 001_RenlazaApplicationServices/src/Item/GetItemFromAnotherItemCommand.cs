/*
 * Builds the data for a new item of the requested target type (_ItemType) from an existing item
 * loaded by Id. It copies the source item's general fields and then picks which assignment fields
 * to carry over. If the source item's category has a type entry for the target type, that entry's
 * category and model are used, along with the model's initial state. Otherwise group, responsible,
 * impact and agreement fields are kept only when the source service is found among the services
 * listed for the item's CI, customer or company. For Case, ServiceRequest, Changes, Releases and
 * Problem targets, the first built-in relation type between the two types is returned as key/value
 * pairs.
 */
namespace Renlaza.Application.Services.Item
{
    using Renlaza.Application.Services.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using MediatR;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Obtiene un item a partir de otro <see cref="T:GetItemFromAnotherItemCommand">GetItemFromAnotherItemCommand</see>
    /// </summary>
    public static class GetItemFromAnotherItemCommand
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
            /// <returns>Retorna el item en base al item y atributos solicitados</returns>
            public Response Handle(Request message)
            {
                Response _result = new Response();

                IItems items = Factory.Resolve<IItems>();
                ICategory category = Factory.Resolve<ICategory>();
                IStatus status = Factory.Resolve<IStatus>();

                // An unknown Id makes GetObject return null, and that becomes an ArgumentException
                // "InvalidItemId". Every later step reads fields of item, so it must not be null.
                var item = items.GetObject(message.Id);
                if (item == null)
                {
                    throw new System.ArgumentException("InvalidItemId");
                }

                IRelationType relationTypes = Factory.Resolve<IRelationType>();
                List<RelationTypeInfo> relationType = null;

                // Relation types are listed from the source item's type to the target type. They
                // are used only at the end, after filtering to built-in ones.
                relationType = relationTypes.List(item.Type, message._ItemType);

                _result.AuthorId = item.AuthorId;
                _result.BackgroundColorRgb = item.BackgroundColorRgb;
                _result.CiId = item.CiId;
                _result.CiName = item.CiName;
                _result.CategoryHierarchy = item.CategoryHierarchy;
                _result.Commentary = item.Commentary;
                _result.CompanyId = item.CompanyId;
                _result.CompanyName = item.CompanyName;
                _result.CustomerId = item.CustomerId;
                _result.CustomerName = item.CustomerName;
                _result.Description = item.Description;
                _result.ForegroundColorRgb = item.ForegroundColorRgb;
                _result.IdByProject = item.IdbyProject;
                // The type fields come from the request's target type, not from the source item,
                // so the response describes the item being created.
                _result.ItemTypeId = message._ItemType;
                _result.ItemTypeName = message._ItemType.ToString();
                // This copied ModelId is replaced below by the category type's model when a
                // matching category type exists.
                _result.ModelId = item.ModelId;
                _result.ModelName = item.ModelName;
                _result.PriorityId = item.PriorityId;
                _result.PriorityName = item.PriorityName;
                _result.ProjectId = item.ProjectId;
                _result.ProjectName = item.ProjectName;
                _result.ReceptorId = item.ReceptorId;
                _result.RegistryTypeId = item.RegistryTypeId;
                _result.RegistryTypeName = item.RegistryTypeName;
                _result.StateId = item.StateId;
                _result.StateName = item.StateName;
                _result.Subject = item.Subject;
                _result.Type = message._ItemType;
                _result.UrgencyId = item.UrgencyId;
                _result.UrgencyName = item.UrgencyName;

                // This is null when the item has no CategoryId or when its category has no type
                // entry equal to the target type. Otherwise it is the first matching entry.
                CategoryTypeInfo precategory =
                item.CategoryId.HasValue ? category.ListTypes(item.CategoryId.Value).Find
                (x => x.Type.Equals(message._ItemType)) : null;

                if (precategory != null)
                {
                    _result.CategoryId = precategory.CategoryId;
                    _result.CategoryName = item.CategoryName;
                    _result.GroupId = item.GroupId;
                    _result.GroupName = item.GroupName;
                    _result.ImpactId = item.ImpactId;
                    _result.ImpactName = item.ImpactName;
                    // precategory.ModelId must hold a value, because its .Value is taken in the
                    // initial-state lookup below.
                    _result.ModelId = precategory.ModelId;
                    _result.ResponsibleId = item.ResponsibleId;
                    _result.ResponsibleName = item.ResponsibleName;
                    _result.ServiceId = item.ServiceId;
                    _result.ServiceName = item.ServiceName;
                    _result.SlaId = item.SlaId;
                    _result.SlaName = item.SlaName;

                    // This takes the first initial state of the target model whose Id is not 0.
                    // For example, initial states with Ids 0 and 5 give state 5. If there is none,
                    // the state copied from the source item stays.
                    var state = status.ListInitialbyModel(message._ItemType, precategory.ModelId.Value).Find
                                (x => x.Id != 0);

                    if (state != null)
                    {
                        _result.StateId = state.Id;
                        _result.StateName = state.Name;
                    }
                }
                else
                {
                    IService services = Factory.Resolve<IService>();
                    bool useService = false;

                    // The checks run in order: CI, then customer, then company. Each later check
                    // runs only if no earlier one found the item's ServiceId. A source item with
                    // none of the three leaves useService false.
                    if (item.CiId.HasValue)
                    {
                        useService = services.ListbyCi(item.CiId.Value, item.ProjectId, null, null).Find(x => x.Id.Equals(item.ServiceId)) != null;
                    }

                    if (item.CustomerId.HasValue && !useService)
                    {
                        // Unlike the CI and company calls, this one takes ProjectId.Value, so
                        // ProjectId must be set whenever this branch runs.
                        useService = services.ListbyClient(item.CustomerId.Value, item.ProjectId.Value, null, null).Find(x => x.Id.Equals(item.ServiceId)) != null;
                    }

                    if (item.CompanyId.HasValue && !useService)
                    {
                        useService = services.ListbyCompany(item.CompanyId.Value, item.ProjectId, null, null).Find(x => x.Id.Equals(item.ServiceId)) != null;
                    }

                    // Without a match, group, responsible, impact, SLA, UC and OLA stay unset. UC
                    // and OLA are copied only in this branch, never in the category branch.
                    if (useService)
                    {
                        _result.GroupId = item.GroupId;
                        _result.GroupName = item.GroupName;
                        _result.ResponsibleId = item.ResponsibleId;
                        _result.ResponsibleName = item.ResponsibleName;
                        _result.ImpactId = item.ImpactId;
                        _result.ImpactName = item.ImpactName;
                        _result.SlaId = item.SlaId;
                        _result.SlaName = item.SlaName;
                        _result.UcId = item.UcId;
                        _result.UcName = item.UcName;
                        _result.OlaId = item.OlaId;
                        _result.OlaName = item.OlaName;
                    }
                }

                if (message._ItemType == RenlazaType.Case ||
                    message._ItemType == RenlazaType.ServiceRequest ||
                    message._ItemType == RenlazaType.Changes ||
                    message._ItemType == RenlazaType.Releases ||
                    message._ItemType == RenlazaType.Problem)
                {
                    // Only built-in relation types are kept. Relation is created empty even when
                    // none remain, so these target types get an empty list, while other target
                    // types leave Relation unset.
                    relationType = relationType.FindAll(x => x.IsBuiltin.Equals(true));

                    _result.Relation = new List<ResponseData>();
                    if (relationType.Count > 0)
                    {
                        // Only the first built-in relation type is used. Its Id and IsReverse go
                        // out as strings, for example "12" and "False".
                        _result.Relation.Add(new ResponseData()
                        {
                            Key = "RelationTypeId",
                            Value = relationType[0].Id.ToString()
                        });

                        _result.Relation.Add(new ResponseData()
                        {
                            Key = "IsReverse",
                            Value = relationType[0].IsReverse.ToString()
                        });
                    }
                }

                // The response carries the target type, the copied or derived fields, and the
                // relation pairs where they apply.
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
            /// Obtiene o establece el identificador del caso
            /// </summary>
            [DataMember]
            public int Id { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de item que se desea convertir
            /// </summary>
            [DataMember]
            public string ItemType { get; set; }

            /// <summary>
            /// Tipo de item a buscar -> Case, ServiceRequest
            /// </summary>
            [DataMember]
            public RenlazaType _ItemType { get; set; }
        }

        /// <summary>
        /// Response devuelve la respuesta
        /// </summary>
        public class Response : ItemInfo
        {
        }
    }
}
