/*
 * Partially updates an existing item template. Handler loads the stored template by id,
 * ConstructTemplate overlays only the values the Request actually carries, and the merged object
 * is written back through IItemTemplate.Update.
 */
using Renlaza.ASDK.Entities;
using MediatR;
using System.Runtime.Serialization;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;

namespace Renlaza.Application.Services.Template
{
    public static class UpdateTemplateCommand
    {
        /// <summary>
        /// Changes itemOld in place and returns that same instance. A nullable id with no value, or
        /// a null or empty Name, keeps the stored value. For example, a request with PriorityId 3
        /// and CategoryId null sets the priority to 3 and leaves the category unchanged, so no
        /// field can be cleared to null through this method.
        /// </summary>
        public static ItemTemplateInfo ConstructTemplate(Request info, ItemTemplateInfo itemOld)
        {
            itemOld.CategoryId = (info.CategoryId.HasValue) ? info.CategoryId : itemOld.CategoryId;
            itemOld.CiId = (info.CiId.HasValue) ? info.CiId : itemOld.CiId;
            itemOld.CompanyId = (info.CompanyId.HasValue) ? info.CompanyId : itemOld.CompanyId;
            itemOld.CustomerId = (info.CustomerId.HasValue) ? info.CustomerId : itemOld.CustomerId;
            itemOld.GroupId = (info.GroupId.HasValue) ? info.GroupId : itemOld.GroupId;
            itemOld.ImpactId = (info.ImpactId.HasValue) ? info.ImpactId : itemOld.ImpactId;
            itemOld.Name = (string.IsNullOrEmpty(info.Name)) ? itemOld.Name : info.Name;
            itemOld.PriorityId = (info.PriorityId.HasValue) ? info.PriorityId : itemOld.PriorityId;
            itemOld.ProjectId = (info.ProjectId.HasValue) ? info.ProjectId : itemOld.ProjectId;
            itemOld.ResponsibleId = (info.ResponsibleId.HasValue) ? info.ResponsibleId : itemOld.ResponsibleId;
            itemOld.ServiceId = (info.ServiceId.HasValue) ? info.ServiceId : itemOld.ServiceId;
            itemOld.UrgencyId = (info.UrgencyId.HasValue) ? info.UrgencyId : itemOld.UrgencyId;
            itemOld.UserId = (info.UserId.HasValue) ? info.UserId : itemOld.UserId;

            return itemOld;
        }
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response result = new Response();
                IItemTemplate iItemTemplate = Factory.Resolve<IItemTemplate>();

                // Request.Id must carry a value; otherwise .Value throws InvalidOperationException
                // before anything is loaded.
                ItemTemplateInfo itemTemplateToUpdate = iItemTemplate.GetObject(message.Id.Value);

                itemTemplateToUpdate = ConstructTemplate(message, itemTemplateToUpdate);

                iItemTemplate.Update(itemTemplateToUpdate);

                // Result is set to true only after Update returns without an exception.
                result.Result = true;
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
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}
