/*
 * Returns the groups of a project, either all of them or only those that match a search text. The
 * handler picks one of two group-service queries based on Criteria. It copies each GroupInfo field
 * by field into the serializable GroupData type and wraps the list and its count in the response.
 * GroupData sets the camel-case member names under which each field is serialized.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;


namespace Renlaza.Application.Services.Project
{
    public static class GetGroupsCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                var groupService = Factory.Resolve<IGroup>();

                List<GroupInfo> data = null;

                // A null or empty Criteria means no filter, so every group of project Id is
                // listed; any other text, even whitespace alone, goes to the search query.
                if (string.IsNullOrEmpty(message.Criteria))
                    data = groupService.ListAllGroupbyProject(message.Id);
                else
                    data = groupService.SearchGroupbyProject(message.Criteria, message.Id);

                // Every field is copied one to one; Price and Cost stay nullable, so missing
                // values are not turned into zero.
                response.Data = (from x in data
                                 select new GroupData
                                 {
                                     UserName = x.UserName,
                                     Price = x.Price,
                                     Cost = x.Cost,
                                     Id = x.Id,
                                     Name = x.Name,
                                     UserId = x.UserId,
                                     Description = x.Description,
                                     Active = x.Active,
                                     GuidLDAP = x.GuidLDAP,
                                     IsImported = x.IsImported,
                                     IsEditable = x.IsEditable
                                 }
                                  ).ToList();

                // Count uses the source list, which has the same length as Data because the
                // projection neither filters nor truncates.
                response.Count = data.Count;
                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Id is the project whose groups are listed or searched.
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            [DataMember]
            public string Criteria { get; set; }
        }

        public class Response : ListDataInfo<GroupData>
        {
        }

        /// <summary>
        /// The Name given in each DataMember is the key clients see, so renaming a property leaves
        /// the serialized output unchanged, while changing a Name alters it.
        /// </summary>
        [DataContract]
        public class GroupData
        {
            [DataMember(Name = "active")]
            public int Active { get; set; }

            [DataMember(Name = "userName")]
            public string UserName { get; set; }

            [DataMember(Name = "price")]
            public decimal? Price { get; set; }

            [DataMember(Name = "cost")]
            public decimal? Cost { get; set; }

            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "userId")]
            public int UserId { get; set; }

            [DataMember(Name = "description")]
            public string Description { get; set; }

            [DataMember(Name = "guidLDAP")]
            public string GuidLDAP { get; set; }

            [DataMember(Name = "isImported")]
            public bool IsImported { get; set; }

            [DataMember(Name = "isEditable")]
            public bool IsEditable { get; set; }
        }
    }
}
