using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Provee la infromación que contiene los 'Requests, Response y Handler' para la consulta de las tarjetas del CI
    /// </summary>
    public static class SearchCiCardCommand
    {
        /// <summary>
        /// Representa la petición para consultar la información del CI
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el 'Id' del 'CI'
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Obtiene o establece el filtro de busqueda
            /// </summary>
            [DataMember(Name = "filter")]
            public string Filter { get; set; }
        }

        /// <summary>
        /// Representa la respuesta de la petición para consultar la traeja del CI
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<CiInfoCard>
        {
        }

        /// <summary>
        /// Representa la estructura de CI mínima
        /// </summary>
        [DataContract]
        public class CiInfoCard
        {
            /// <summary>
            /// Obtiene o establece la 'AssetTag' del 'CI'
            /// </summary>
            [DataMember(Name = "assetTag")]
            public string AssetTag { get; set; }

            /// <summary>
            /// Obtiene o establece el 'Id' de la 'Marca' del 'CI'
            /// </summary>
            [DataMember(Name = "brandId")]
            public int? BrandId { get; set; }

            /// <summary>
            /// Obtiene o establece el Nombre de la marca
            /// </summary>
            [DataMember(Name = "brandName")]
            public string BrandName { get; set; }

            /// <summary>
            /// Obtiene o establece el 'Id' del 'CI'
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Obtiene o establece el 'Id' del CI Model
            /// </summary>
            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }

            /// <summary>
            /// Obtiene o asigna valor a la propiedad Name
            /// </summary>
            [DataMember(Name = "modelName")]
            public string ModelName { get; set; }

            /// <summary>
            /// Obtiene o establece el nombre del 'CI'
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Obtiene o establece la 'Serial' del 'CI'
            /// </summary>
            [DataMember(Name = "serial")]
            public string Serial { get; set; }
        }

        /// <summary>
        /// Controlador de la consulta de la traeja del CI
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtiene la información de la tarjeta de los CI seleccionados
            /// </summary>
            /// <param name="message">Parámetros del CI a visualizar</param>
            /// <returns>Categorias de CI con los atributos a visualizar</returns>
            public Response Handle(Request message)
            {
                // Each search hit is reloaded in full. The search result alone is not used to
                // build the cards.
                Response response = new Response();
                ICI interfaceCi = Factory.Resolve<ICI>();
                List<CIInfo> ciInfo = null;
                CIInfo itemAux = null;

                // Searches by the filter text and the CI id, restricted to the Ci type. The two
                // null arguments are passed unset.
                ciInfo = interfaceCi.Search(message.Filter, message.Id, null, null, RenlazaType.Ci);

                // Data starts empty and Count at zero, so a null search result gives an empty
                // response instead of null data.
                response.Data = new List<CiInfoCard>();
                response.Count = 0;
                if (ciInfo != null)
                {
                    foreach (CIInfo item in ciInfo)
                    {
                        // This instance is replaced right away by the GetObject result on the next
                        // line.
                        itemAux = new CIInfo();

                        // One GetObject call per hit fills in brand, model, serial and asset tag
                        // for the card. The number of calls grows with the number of results.
                        itemAux = interfaceCi.GetObject(item.Id);
                        // Only a successfully reloaded CI becomes a card.
                        if(itemAux != null)
                        {
                            CiInfoCard ciCard = new CiInfoCard
                            {
                                AssetTag = itemAux.AssetTag,
                                BrandId = itemAux.BrandId,
                                BrandName = itemAux.BrandName,
                                Id = itemAux.Id,
                                ModelId = itemAux.ModelId,
                                ModelName = itemAux.ModelName,
                                Name = itemAux.Name,
                                Serial = itemAux.Serial
                            };

                            response.Data.Add(ciCard);
                        }
                        else
                        {
                            // If any hit cannot be reloaded, the whole request fails with
                            // "CiIdNotFound" and the cards built so far are discarded.
                            throw new ArgumentException("CiIdNotFound");
                        }
                    }

                    // Count equals the number of search hits. This matches Data, because a hit
                    // that cannot be reloaded throws instead of being skipped.
                    response.Count = ciInfo.Count;
                }

                return response;
            }
        }
    }
}
