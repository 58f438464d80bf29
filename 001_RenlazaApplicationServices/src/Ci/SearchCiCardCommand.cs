/*
 * Finds candidate CIs for a relation and returns them as compact cards. SearchnoChild filters by
 * text, project, source CI id, relation type and related item type. Each hit is then reloaded with
 * GetObject to read its asset tag, brand, model, name and serial, which are copied into a
 * CiInfoCard. A hit that cannot be reloaded aborts the whole request with an exception.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.CMDB.Entities;
using Renlaza.Common.Entities;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.Common.Util;

namespace Renlaza.Application.Services.Ci
{
    public static class SearchCiCardCommand
    {
        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }
            [DataMember(Name = "filter")]
            public string Filter { get; set; }
            /// <summary>
            /// ProjectId, RelationTypeId and RelatedItemType are all passed to the search together
            /// with Id and Filter.
            /// </summary>
            [DataMember(Name = "projectId")]
            [Required]
            public int ProjectId { get; set; }
            [DataMember(Name = "relationTypeId")]
            [Required]
            public int RelationTypeId { get; set; }
            [DataMember(Name = "relatedItemType")]
            [Required]
            public RenlazaType RelatedItemType { get; set; }
        }

        [DataContract]
        public class Response : ListDataInfo<CiInfoCard>
        {
        }

        [DataContract]
        public class CiInfoCard
        {
            [DataMember(Name = "assetTag")]
            public string AssetTag { get; set; }
            [DataMember(Name = "brandId")]
            public int? BrandId { get; set; }
            [DataMember(Name = "brandName")]
            public string BrandName { get; set; }
            [DataMember(Name = "id")]
            public int? Id { get; set; }
            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }
            [DataMember(Name = "modelName")]
            public string ModelName { get; set; }
            [DataMember(Name = "name")]
            public string Name { get; set; }
            [DataMember(Name = "serial")]
            public string Serial { get; set; }
        }

        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                var ciService = Factory.Resolve<ICI>();

                var ciInfoList = new List<CIInfo>();
                CIInfo ciInfo = null;

                // Search hits are used only for their Id. The card fields come from the full
                // object loaded for each one below.
                ciInfoList = ciService.SearchnoChild(message.Filter, message.ProjectId, message.Id, message.RelationTypeId, message.RelatedItemType);

                response.Data = new List<CiInfoCard>();

                foreach (var card in ciInfoList)
                {
                    // Makes one extra service call per hit, so n hits cost n + 1 calls.
                    ciInfo = ciService.GetObject(card.Id);

                    // If any hit is not found, the loop throws ArgumentException "CiIdNotFound"
                    // and no partial list is returned.
                    if (ciInfo != null)
                    {
                        var item = new CiInfoCard
                        {
                            AssetTag = ciInfo.AssetTag,
                            BrandId = ciInfo.BrandId,
                            BrandName = ciInfo.BrandName,
                            Id = ciInfo.Id,
                            ModelId = ciInfo.ModelId,
                            ModelName = ciInfo.ModelName,
                            Name = ciInfo.Name,
                            Serial = ciInfo.Serial
                        };

                        response.Data.Add(item);
                    }
                    else
                        throw new System.ArgumentException("CiIdNotFound");
                }

                // Equals Data.Count here, because the loop either adds one card per hit or throws.
                response.Count = ciInfoList.Count;
                return response;
            }
        }
    }
}
