using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Task
{
    /// <summary>
    /// Command para el borrado de una tarea
    /// </summary>
    public static class DeleteCommand
    {
        /// <summary>
        /// Handler del command de eliminación de tarea
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handle de la eliminación de tarea
            /// </summary>
            /// <param name="message">Request de la eliminación de tarea</param>
            /// <returns>Response de la eliminación de tarea</returns>
            public Response Handle(Request message)
            {
                // Result starts false and becomes true only after Delete returns, so any exception
                // from Delete propagates instead of producing a false result.
                var response = new Response() { Result = false };
                var taskBusiness = ASMS.Business.Factory.Resolve<ASDK.Interfaces.IItems>();
                taskBusiness.Delete(message.Id);
                response.Result = true;
                return response;
            }
        }

        /// <summary>
        /// Request para la eliminación de una tarea
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Id de la tarea  a eliminar
            /// </summary>
            [DataMember(Name = "id")]
            [Common.Util.Required]
            public int Id { get; set; }
        }

        /// <summary>
        /// Response de la eliminación de una tarea
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// resultado de la eliminación de la tarea
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}
