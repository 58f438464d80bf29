/*
 * Works out the URL of an item's picture and, when the picture is stored, returns its bytes and
 * ids as well. Graph notification types get a URL under a relative graph resources folder with no
 * lookup. Other types look up the stored file by its path and fall back to a placeholder when it
 * is not found. A missing name, or the literal "sinfoto.jpg", gets a default image chosen by type.
 */
namespace Renlaza.Application.Services.File
{
    using System.IO;
    using System.Runtime.Serialization;
    using MediatR;
    using Renlaza.Application.Services.Utils;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Business;
    using Renlaza.Common.Entities;

    /// <summary>
    /// Class Get picture command.
    /// </summary>
    public static class GetPictureCommand
    {
        /// <summary>
        /// Handler class.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Gets a file.
            /// </summary>
            /// <param name="message">Input data.</param>
            /// <returns>Response data.</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                var pic = string.Empty;

                // An empty or whitespace name and the name "sinfoto.jpg" both take the
                // default-image branch.
                if (!string.IsNullOrWhiteSpace(message.ImageName) && message.ImageName != "sinfoto.jpg")
                {
                    switch (message.Type)
                    {
                        case RenlazaType.GraphNotificationRule:
                        case RenlazaType.GraphNotification:
                            // For graph types the URL is built without checking that the file
                            // exists, and no bytes are returned.
                            response.ImageUrl = PhotoUrl(message.Type, message.TypeId) + message.ImageName;
                            break;                            
                        default:
                            // Se obtiene la ruta de la imagen.
                            var fileBusiness = Factory.Resolve<IFiles>();
                            pic = PhotoUrl(message.Type, message.TypeId);
                            // The lookup uses the full relative path. For example, type Incident,
                            // TypeId 7 and ImageName "a.png" give "ServiceDesk/Photos/7/a.png".
                            DocumentInfo image = fileBusiness.GetFileInfobyPath(pic + message.ImageName);

                            if (image != null)
                            {
                                response.ImageValue = fileBusiness.DownloadFile(image.Id);
                                response.ImageUrl = pic + message.ImageName;
                                response.ImageId = image.Id;
                                response.Id = message.TypeId;
                                response.ImageName = message.ImageName;
                            }
                            else
                            {
                                // When nothing is found, only the placeholder URL is set, so
                                // ImageId stays 0 and ImageValue stays null.
                                response.ImageUrl = "~/Resources/Images/ic_client_nf.png";
                            }

                            break;
                    }
                }
                else
                {
                    // Each graph type has its own default image, and every other type uses the
                    // client placeholder.
                    switch (message.Type)
                    {
                        case RenlazaType.GraphNotificationRule:
                            response.ImageUrl = PhotoUrl(message.Type, message.TypeId) + "graph_default.png";
                            break;
                        case RenlazaType.GraphNotification:
                            response.ImageUrl = PhotoUrl(message.Type, message.TypeId) + "graph_default2.png";
                            break;
                        default:
                            response.ImageUrl = "~/Resources/Images/ic_client_nf.png";
                            break;
                    }
                }

                return response;
            }
        }

        /// <summary>
        /// Graph types map to "../../Resources/Graph/" whatever the id. Other types map to
        /// "ServiceDesk/Photos/{id}/", or to "ServiceDesk/Photos/" when itemId is null. The result
        /// always ends with "/", so callers append the file name directly.
        /// </summary>
        internal static string PhotoUrl(RenlazaType type, int? itemId)
        {
            var pic = string.Empty;

            if (type == RenlazaType.GraphNotification || type == RenlazaType.GraphNotificationRule)
                pic = "../../Resources/Graph/";
            else
                pic = itemId.HasValue ? $"ServiceDesk/Photos/{itemId.Value}/" : "ServiceDesk/Photos/";

            return pic;
        }

        /// <summary>
        /// Class request.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets id.
            /// </summary>
            [DataMember]
            public int? TypeId { get; set; }

            /// <summary>
            /// Gets or sets the type.
            /// </summary>
            [DataMember]
            public RenlazaType Type { get; set; }

            /// <summary>
            /// Gets or sets the image name.
            /// </summary>
            [DataMember]
            public string ImageName { get; set; }
        }

        /// <summary>
        /// Class response.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets result.
            /// </summary>
            [DataMember(Name = "imageName")]
            public string ImageName { get; set; }

            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Gets or sets result.
            /// </summary>
            [DataMember(Name = "imageValue")]
            public byte[] ImageValue { get; set; }

            /// <summary>
            /// Gets or sets result.
            /// </summary>
            [DataMember(Name = "imageUrl")]
            public string ImageUrl { get; set; }

            /// <summary>
            /// Gets or sets the image id.
            /// </summary>
            [DataMember(Name = "imageId")]
            public int ImageId { get; set; }
        }
    }
}
