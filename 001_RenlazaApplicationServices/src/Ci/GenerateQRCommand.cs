namespace Renlaza.Application.Services.Ci
{
    using Renlaza.ASMS.Business;
    using Renlaza.Common;
    using MediatR;
    using Unity;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.Serialization;
    using ZXing;

    /// <summary>
    /// genera el codigo QR perteneciente aun activo de TI.
    /// </summary>
    public static partial class GenerateQRCommand
    {
        /// <summary>
        /// Handler del comando.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// método que genera el codigo QR.
            /// </summary>
            /// <param name="message">peticion del servicio.</param>
            /// <returns>respuesta del servicio.</returns>
            public Response Handle(Request message)
            {
                // This produces a 150 by 150 QR code with a one-module margin.
                var barcodeWriter = new BarcodeWriter();
                barcodeWriter.Format = BarcodeFormat.QR_CODE;
                barcodeWriter.Options = new ZXing.Common.EncodingOptions
                {
                    Height = 150,
                    Width = 150,
                    Margin = 1
                };

                // The payload is the whole request as JSON. Because Request is a DataContract,
                // Json.NET uses the DataMember names, e.g.
                // {"name":"PC-1","responsibleId":4,"assetTag":10,"serial":20,"impactId":2}. Adding
                // a property to Request changes the encoded text and so the image.
                Bitmap diskPictureBitmap = barcodeWriter.Write(Newtonsoft.Json.JsonConvert.SerializeObject(message));

                System.IO.MemoryStream stringStream = new System.IO.MemoryStream();
                // The image is saved as BMP, so Image carries uncompressed bitmap data. Base64
                // then grows it by 4/3, e.g. 3,000 bytes become 4,000 characters.
                diskPictureBitmap.Save(stringStream, ImageFormat.Bmp);

                return new Response { Image = System.Convert.ToBase64String(stringStream.ToArray()) };
            }
        }
    }

    /// <summary>
    /// Contiene las propiedas del comando generate QR.
    /// </summary>
    public static partial class GenerateQRCommand
    {
        /// <summary>
        /// The request.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets nombre.
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets ResponsibleId.
            /// </summary>
            [DataMember(Name = "responsibleId")]
            public int ResponsibleId { get; set; }

            /// <summary>
            /// Gets or sets assetTag.
            /// </summary>
            [DataMember(Name = "assetTag")]
            public int AssetTag { get; set; }

            /// <summary>
            /// Gets or sets serial.
            /// </summary>
            [DataMember(Name = "serial")]
            public int Serial { get; set; }

            /// <summary>
            /// Gets or sets impacto.
            /// </summary>
            [DataMember(Name = "impactId")]
            public int ImpactId { get; set; }
        }

        /// <summary>
        /// The response.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets la imagen del código QR (BMP en base64).
            /// </summary>
            [DataMember(Name = "image")]
            public string Image { get; set; }
        }
    }
}
