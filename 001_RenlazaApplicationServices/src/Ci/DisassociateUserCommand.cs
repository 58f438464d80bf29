using Renlaza.ASMS.Business;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Ci
{
	/// <summary>
	/// DisassociateUser Command agregate CI
	/// </summary>
    public static class DisassociateUserCommand
	{
		#region Command
		/// <summary>
		/// DisassociateUser Request agregate CI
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

					var CI = Factory.Resolve<ICI>();
                    // The user is looked up first so that an unknown user id returns false instead
                    // of reaching DeleteUser.
                    var userData = Factory.Resolve<Renlaza.ASMS.Interfaces.IUser>().GetObject(message.UserId);

                    if (userData != null)
                    {
                        CI.DeleteUser(message.UserId, message.Id);
                        data.Result = true;
                    }
                    else
                    {
                        // A missing user gives false, with no error raised.
                        data.Result = false;
                    }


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
