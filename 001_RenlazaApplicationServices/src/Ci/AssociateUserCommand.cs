using Renlaza.ASMS.Business;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Ci
{
	/// <summary>
	/// AssociateUser Command agregate CI
	/// </summary>
    public static class AssociateUserCommand
	{
		#region Command
		/// <summary>
		/// AssociateUser Request agregate CI
		/// </summary>
		[DataContract]
        public class Request : IRequest<Response>
		{
			/// <summary>
			/// UserId  Data CI
			/// </summary>
			[DataMember(Name = "userId")]
			[Required]
			public int UserId { get; set; }
			

			/// <summary>
			/// Id Data CI
			/// </summary>
			[DataMember(Name = "id")]
			[Required]
			public int Id { get; set; }
			
		}
		#endregion Command
			#region Handler
            /// <summary>
            /// Class Handler
            /// </summary>
            public class Handler : IRequestHandler<Request, Response>
            {
				#region Instances Services

                #endregion Instances Services
                 /// <summary>
		         /// Handle agregate CI
		         /// </summary>
		         public Response Handle(Request message)
                 {

					var data = new Response() {
						Result = false
					};
					// The user is linked to the CI through ICI, with the user id first and the CI
					// id second.
					var CI = Factory.Resolve<ICI>();

					CI.AddUser(message.UserId, message.Id);

					// Result is set only when AddUser returns without throwing; any failure
					// reaches the caller as an exception.
					data.Result = true;


					return data;
				}
			}

			#endregion Handler

        /// <summary>
		/// Response with the information of the operation
		/// </summary>
		[DataContract]
		public class Response
		{
		/// <summary>
		/// Result Data Result
		/// </summary>
		[DataMember(Name = "result")]
		public bool Result { get; set; }

		}
    }
}
