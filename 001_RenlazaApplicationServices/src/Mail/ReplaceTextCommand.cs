/*
 * Fills in placeholders in a mail body and subject for one item and one user, and returns both
 * texts. The handler gets the user and item services from the factory and loads the item by ItemId
 * and the user by UserId. It then passes the body and the subject separately to the Utils.Mail
 * helpers, along with those two objects. The results go into a Response.
 */
using Renlaza.Application.Services.Utils;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Mail
{
    /// <summary>
    /// Permite los reemplazos de texto en el cuerpo y asunto del correo
    /// </summary>
    public static class ReplaceTextCommand
    {
        /// <summary>
        /// Realiza los procesos necesarios para dar respuesta al llamado del servicio.
        /// </summary>
        public class Handler : MediatR.IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                #region variables

                var _user = Renlaza.ASMS.Business.Factory.Resolve<ASMS.Interfaces.IUser>();
                var _item = Renlaza.ASMS.Business.Factory.Resolve<ASDK.Interfaces.IItems>();
                ASDK.Entities.ItemInfo item = null;
                ASMS.Entities.UserInfo user = null;
                var response = new Response();

                #endregion variables

                // Both lookups run before the text checks, so they happen even when body and
                // subject are both empty; whatever GetObject returns is handed straight to the
                // helpers.
                item = _item.GetObject(message.ItemId);
                user = _user.GetObject(message.UserId);

                // A null body and an empty body both become string.Empty, so the response never
                // carries a null body; for example, Body = "" returns "" without calling
                // ReplaceBody.
                if (!string.IsNullOrEmpty(message.Body))
                {
                    response.Body = Utils.Mail.ReplaceBody(item, message.Body, user);
                }
                else
                {
                    response.Body = string.Empty;
                }

                // The subject follows the same rule but is checked on its own, so a request with
                // only a subject still gets an empty string for Body.
                if (!string.IsNullOrEmpty(message.Subject))
                {
                    response.Subject = Utils.Mail.ReplaceSubject(item, message.Subject, user);
                }
                else
                {
                    response.Subject = string.Empty;
                }


                return response;
            }
        }

        /// <summary>
        /// Estructura de la solicitud
        /// </summary>
        [DataContract]
        public class Request : MediatR.IRequest<Response>
        {
            /// <summary>
            /// The DataMember names set the lowercase keys used on the wire for each property.
            /// </summary>
            [DataMember(Name = "body")]
            public string Body { get; set; }

            [DataMember(Name = "itemId")]
            public int ItemId { get; set; }

            [DataMember(Name = "subject")]
            public string Subject { get; set; }

            [DataMember(Name = "userId")]
            public int UserId { get; set; }
        }

        /// <summary>
        /// Estructura de la respuesta de answer
        /// </summary>
        [DataContract]
        public class Response
        {

            [DataMember(Name = "body")]
            public string Body { get; set; }

            [DataMember(Name = "subject")]
            public string Subject { get; set; }
        }
    }
}
