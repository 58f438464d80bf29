/*
 * Creates a new item template. Handler turns the incoming Request into a data-layer
 * ItemTemplateInfo through ConstructTemplate, stores it through the IItemTemplate service resolved
 * from Factory, and returns the id found on that object afterwards.
 */
using Renlaza.ASDK.Entities;
using MediatR;
using System.Runtime.Serialization;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;

namespace Renlaza.Application.Services.Template
{
    public static class AddTemplateCommand
    {
        /// <summary>
        /// Copies the Request fields one to one, except that ItemType becomes CaseType. Any field
        /// left null in the request stays null on the new template.
        /// </summary>
        public static ItemTemplateInfo ConstructTemplate(Request info)
        {
            ItemTemplateInfo itemInfo = new ItemTemplateInfo()
            {
                CaseType = info.ItemType,
                CategoryId = info.CategoryId,
                CiId = info.CiId,
                CompanyId = info.CompanyId,
                CustomerId = info.CustomerId,
                GroupId = info.GroupId,
                ImpactId = info.ImpactId,
                Name = info.Name,
                PriorityId = info.PriorityId,
                ProjectId = info.ProjectId,
                ResponsibleId = info.ResponsibleId,
                ServiceId = info.ServiceId,
                UrgencyId = info.UrgencyId,
                UserId = info.UserId
            };

            return itemInfo;
        }

        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response result = new Response();
                IItemTemplate iItemTemplate = Factory.Resolve<IItemTemplate>();

                ItemTemplateInfo newItemTemplate = ConstructTemplate(message);

                iItemTemplate.Add(newItemTemplate);

                // The id is read back from the same instance that was passed to Add, so this line
                // must follow the Add call. If the id is still null here, .Value throws
                // InvalidOperationException.
                result.Id = newItemTemplate.Id.Value;

                return result;
            }
        }

        [DataContract]
        public class Request : Renlaza.Application.Services.Entities.ItemTemplateInfo, IRequest<Response>
        {

        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }
    }
}
