/*
 * Returns the categories of a service that apply to change, problem or incident records, sorted by
 * name, each mapped to a CategoryData with a count of its distinct children. The Handler resolves
 * ICategory, lists the categories for the request's service id across the three types, and passes
 * the list to Construct only when it is non-empty. Construct then makes three child lookups per
 * category, one per type, and counts the distinct child ids. An empty category list returns an
 * empty Data list and leaves Count at its default.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Business;
using Renlaza.Application.Services.Entities;
using Renlaza.Common.Entities;
using MediatR;
using CategoryInfo = Renlaza.ASDK.Entities.CategoryInfo;

namespace Renlaza.Application.Services.Service
{
    /// <summary>
    /// Lógica que regista los posibles valores que debe seleccionar o ingresar un usuario cuando este registra un nuevo caso.
    /// </summary>
    public static class GetCategoriesCommand
    {
        /// <summary>
        /// Maps each category in the given order, so the Handler's name sort is kept in the output;
        /// makes three repository calls per category, so a list of n categories costs 3n lookups.
        /// </summary>
        public static List<CategoryData> Construct(List<CategoryInfo> list, int serviceId)
        {
            var iCategory = Factory.Resolve<ICategory>();
            var categoryDataList = new List<CategoryData>();
            List<CategoryInfo> listAux = null;
            foreach (CategoryInfo item in list)
            {
                var categoryData = new CategoryData
                {
                    Hierarchy = item.Hierarchy,
                    Id = item.Id,
                    ImageIndex = item.ImageIndex,
                    Name = item.Name,
                    ParentId = item.ParentId,
                    ServiceId = item.ServiceId,
                    StateId = item.StatusId
                };
                // Children are gathered per record type and merged: AddRange appends the incident
                // and change results to the list returned by the problem lookup.
                listAux = iCategory.ListChildrenbyServiceandRegistry((int)item.Id, serviceId, RenlazaType.PROBLEM);
                listAux.AddRange(iCategory.ListChildrenbyServiceandRegistry((int)item.Id, serviceId, RenlazaType.INCIDENT));
                listAux.AddRange(iCategory.ListChildrenbyServiceandRegistry((int)item.Id, serviceId, RenlazaType.CHANGE));
                // A child returned under more than one type is counted once; for example, child 7
                // listed for PROBLEM and INCIDENT plus child 9 for CHANGE gives ChildrenCount 2.
                categoryData.ChildrenCount = (listAux.DistinctBy(x => x.Id)).Count();

                categoryDataList.Add(categoryData);
            }
            return categoryDataList;
        }

        /// <summary>
        /// Manejador del comando que obtiene las categorias de un servicio
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();
                response.Data = new List<CategoryData>();
                var iCategory = Factory.Resolve<ICategory>();
                // The same three types are queried again per category inside Construct, so
                // top-level and child counts cover the same record kinds.
                var listTypes = new[] { RenlazaType.CHANGE, RenlazaType.PROBLEM, RenlazaType.INCIDENT };
                List<CategoryInfo> list = null;
                list = iCategory.ListbyServiceandTypes((int)message.Id, listTypes);

                // Construct and Count are reached only when categories exist; otherwise the preset
                // empty Data list is returned.
                if (list.Count > 0)
                {
                    response.Data =
                        Construct(list.OrderBy(x => x.Name)
                            .ToList(),
                            message.Id);
                    response.Count = response.Data.Count;
                }

                return response;
            }
        }

        #region Objetos de Mensajería

        /// <summary>
        /// Obtiene las categorias
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador del servicio
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }

        /// <summary>
        /// Obtiene las categorias
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<CategoryData>
        {
        }

        #endregion
    }
}
