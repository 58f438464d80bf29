/*
 * Returns up to Constants.ValueKeys.MAXITEMS service items matching a search text, as id and name
 * pairs. The handler reads the FilterServices setting for the request's application, Id and
 * ItemType. It uses that setting with ServiceId to choose between a search scoped to one service
 * through the SLA logic and a general CI search for items of the Service type. Both paths fill the
 * same SlaRelationInfo list before it is mapped to GenericInfoList.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using SlaRelationInfo = Renlaza.ASDK.Entities.SlaRelationInfo;
using MediatR;
namespace Renlaza.Application.Services.Project
{
    public static class GetCisCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();
                ISla logic = Factory.Resolve<ISla>();
                ISetting settings = Factory.Resolve<ISetting>();
                ICI logicCi = Factory.Resolve<ICI>();
                List<SlaRelationInfo> Lstitems = new List<SlaRelationInfo>();

                string FilterServices = settings.GetValue<string>("FilterServices", message.Application, message.Id, message.ItemType);
                if (string.IsNullOrEmpty(FilterServices) )
                {
                     // A missing or empty setting becomes "false", so the comparison below never
                     // runs on null.
                     FilterServices = "false";
                }
                // The comparison is exact and case-sensitive: only "True" enables the
                // service-scoped search, so a stored "true" or "1" falls through to the CI search.
                if (message.ServiceId.HasValue && FilterServices.Equals("True"))
                {                   
                    Lstitems = logic.SearchItembyService(message.Criteria, message.Id, message.ServiceId.Value, RenlazaType.Service);
                }
                else
                {
                    // Search results that are not CIOpenedInfo are dropped by OfType, and only the
                    // Id and Name of the rest are copied.
                    foreach (var item in logicCi.Search(message.Criteria, message.Id,null,null, RenlazaType.Service, null) .OfType<CIOpenedInfo>())
                    {
                        Lstitems.Add(new SlaRelationInfo
                        {
                            ItemId = item.Id,
                            ItemName = item.Name
                        });
                    }
                }

                response.Data = Lstitems.Select(x => new GenericInfoList()
                {
                    Id = x.ItemId,
                    Name = x.ItemName
                }).Take(Constants.ValueKeys.MAXITEMS).ToList();

                // Count reflects the list after the MAXITEMS cut, not the number of matches found.
                response.Count = response.Data.Count;
                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember]
            public string Criteria { get; set; }

            [DataMember]
            [Required]
            public int Id { get; set; }

            [DataMember]
            [Required]
            public RenlazaType ItemType { get; set; }

            [DataMember]
            public ApplicationCode Application { get; set; }

            [DataMember]
            [Required]
            public int? ServiceId { get; set; }

            [DataMember]
            [Required]
            public int ItemId { get; set; }
        }
        public class Response : ListDataInfo<GenericInfoList>
        {
        }
    }
}
