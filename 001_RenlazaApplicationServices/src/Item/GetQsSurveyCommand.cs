namespace Renlaza.Application.Services.Item
{
    using MediatR;
    using System.Runtime.Serialization;

    /// <summary>
    /// Obtiene la encuesta importada desde Renlaza Service Survey
    /// </summary>
    public static class GetQsSurveyCommand
    {
        /// <summary>
        /// Maneja el request y <c>return</c> la respuesta
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Maneja la solicitud y <c>return</c> la respuesta
            /// </summary>
            /// <param name="message">Request</param>
            /// <returns>Retorna la respuesta de la operación con la encuesta</returns>
            public Response Handle(Request message)
            {
                // The survey is always returned as an empty string, and the request carries no
                // parameters.
                Response _result = new Response
                {
                    QsSurvey = string.Empty
                };

                return _result;
            }
        }

        /// <summary>
        /// Request para el modelo, contrato del servicio
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
        }

        /// <summary>
        /// Response devuelve la respuesta
        /// </summary>
        public class Response
        {
            /// <summary>
            /// Encuesta con formato QST_SURVEY
            /// </summary>
            public string QsSurvey { get; set; }
        }
    }
}
