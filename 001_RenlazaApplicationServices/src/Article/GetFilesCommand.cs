namespace Renlaza.Application.Services.Article
{
    #region Using

    using System.Runtime.Serialization;
    using System.Collections.Generic;

    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Utils;
    

    using MediatR;
    using FileInfo = Renlaza.Application.Services.Entities.FileInfo;
    

    #endregion

    /// <summary>
    /// Command para obtener listado de Files
    /// </summary>
    public static class GetFilesCommand
    {
        /// <summary>
        /// La clase Handler
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo que se encargar de ejecutar la logica del negocio
            /// </summary>
            /// <param name="message">objeto con la información de la solicitud</param>
            /// <returns>Response</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                IFiles business = Factory.Resolve<IFiles>();

                List<DocumentInfo> listFilesInfo = null;

                // Files are always looked up with type Article, so Id must be an article id.
                listFilesInfo = business.ListFilesInfo(message.Id, RenlazaType.Article);
                
                response.Data = ConstructList.ConstructListFile(listFilesInfo, (long?)null);
                // Count comes from the source list, so a null result from ListFilesInfo throws
                // here; the two counts match only if ConstructListFile keeps every entry.
                response.Count = listFilesInfo.Count;

                return response;
            }
        }

        /// <summary>
        /// Clase para almacenar la información de entrada
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el identificador del artículo
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }
        /// <summary>
        /// Response del Servicio.
        /// </summary>
        public class Response : ListDataInfo<FileInfo> { }
    }
}
