/*
 * Returns the users associated with one CI in a given project as a short list of email, id and
 * name, plus a count. The Handler resolves the user service and fetches the full user records for
 * the CI id and project id. It then maps each record to the nested UserInfo and sets Count from
 * the same fetched list.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Ci
{
	/// <summary>
	/// Get AssociateUsers Command agregate Ci
	/// </summary>
    public static class GetAssociateUsersCommand
	{
		#region Command
		/// <summary>
		/// Get AssociateUsers Request agregate Ci
		/// </summary>
		[DataContract]
        public class Request : IRequest<Response>
		{
			/// <summary>
			/// Id
			/// </summary>
			[DataMember(Name = "id")]
			[Required]
			public int Id { get; set; }

            /// <summary>
            /// ProjectId
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute(Name = "projectId")]
            public int ProjectId { get; set; }
		}
		
		#endregion Command
			#region Handler
            /// <summary>
            /// Class Handler
            /// </summary>
            public class Handler : IRequestHandler<Request, Response>
            {
                 /// <summary>
		         /// Handle agregate Ci
		         /// </summary>
		         public Response Handle(Request message)
                 {
					var data = new Response();

					var CiUsers = Factory.Resolve<IUser>();

                    // The type is fully qualified because inside this class the bare name UserInfo
                    // means the nested response row, not the ASMS entity.
                    List<Renlaza.ASMS.Entities.UserInfo> users = null;
                    
                    users = CiUsers.ListAllClientbyCI(message.Id, message.ProjectId, false);
                    // Nested types win over imported namespaces, so this UserInfo is
                    // GetAssociateUsersCommand.UserInfo and only email, id and name reach the
                    // response.
                    data.Data = users.Select(x => new UserInfo
                    {
                        Email = x.Email,
                        Id = x.Id,
                        Name = x.Name
                    }).ToList();

                    // Count is the size of the fetched list, not a separate total, so it always
                    // equals the number of rows in Data.
                    data.Count = users.Count;

					return data;
				}
			}
			#endregion Handler
        /// <summary>
		/// Response with the information of the operation
		/// </summary>
		[DataContract]
        public class Response : ListDataInfo<UserInfo>
        {
		}


        /// <summary>
        /// Row shape of the response; its name hides Renlaza.ASMS.Entities.UserInfo everywhere
        /// inside GetAssociateUsersCommand.
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute]
        public class UserInfo
        {
            [global::System.Runtime.Serialization.DataMemberAttribute(Name = "email")]
            public string Email { get; set; }

            [global::System.Runtime.Serialization.DataMemberAttribute(Name = "id")]
            public int? Id { get; set; }

            [global::System.Runtime.Serialization.DataMemberAttribute(Name = "name")]
            public string Name { get; set; }
        }
    }
}
