using Renlaza.ASMS.Business;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Ci
{
	/// <summary>
	/// Delete Command agregate CI
	/// </summary>
    public static class DeleteCommand
	{
		#region Command
		/// <summary>
		/// Delete Request agregate CI
		/// </summary>
		[DataContract]
        public class Request : IRequest<Response>
		{
			/// <summary>
			/// Id  Data CI
			/// </summary>
			[DataMember(Name = "id")]
			[Required]
			public int Id { get; set; }
			/// <summary>
			/// ProjectId Data CI
			/// </summary>
			[DataMember(Name = "projectId")]
			[Required]
			public int ProjectId { get; set; }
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
					var CI = Factory.Resolve<ICI>();

					// The delete is scoped by ProjectId as well as by the CI id.
					CI.Delete(message.Id, message.ProjectId);

					// Result is true whenever Delete returns, whether or not the item existed.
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
