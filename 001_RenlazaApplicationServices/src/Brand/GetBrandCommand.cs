/*
 * Finds the default brand and returns its settings for a given console. The handler picks the
 * first brand whose isDefault is true and fetches that brand's console data. Construct then copies
 * the id, the CSS file and the color, carousel, image and text maps into new dictionaries.
 * BrandName is set from the brand afterwards. With no default brand the handler returns null; a
 * default brand with no console data raises ArgumentException.
 */
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Brand
{
    public class GetBrandCommand
    {
        /// <summary>
        /// Each null source map becomes an empty dictionary rather than null, so a client always
        /// receives all four maps.
        /// </summary>
        public static Response Construct(BrandConsoleInfo brandInfo)
        {
            var result = new Response();
            result.BrandId = brandInfo.BrandId;
            result.CssFile = brandInfo.File;
            result.Color = new Dictionary<string, string>();

            if (brandInfo.Colors != null)
            {
                foreach (var item in brandInfo.Colors)
                {
                    result.Color.Add(item.Key, item.Value);
                }
            }
            result.Carousel = new Dictionary<string, string>();
            if (brandInfo.Carusel != null)
            {
                foreach (var item in brandInfo.Carusel)
                {
                    result.Carousel.Add(item.Key, item.Value);
                }
            }
            result.Image = new Dictionary<string, string>();
            if (brandInfo.Images != null)
            {
                foreach (var item in brandInfo.Images)
                {
                    // Image values that point at Files.aspx?id= have every "../.." removed, so
                    // "../../Files.aspx?id=7" becomes "/Files.aspx?id=7". All other values are
                    // copied unchanged.
                    if (item.Value.Contains("Files.aspx?id="))
                    {
                        result.Image.Add(item.Key, item.Value.Replace("../..", ""));
                    }
                    else
                    {
                        result.Image.Add(item.Key, item.Value);
                    }

                }
            }
            result.Texts = new Dictionary<string, string>();
            if (brandInfo.Texts != null)
            {
                foreach (var item in brandInfo.Texts)
                {
                    result.Texts.Add(item.Key, item.Value);
                }
            }
            return result;
        }


        public class Handler : MediatR.IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = null;
                var search = ASMS.Business.Factory.Resolve<IBrands>();
                BrandInfo brand = null;
                // Find returns the first match or null, so if several brands are marked default
                // only the first one listed is used.
                brand = search.List().Find(x => x.isDefault.Equals(true));
                if (brand != null)
                {
                    // _Console carries no DataMember and is filled in code, not from the Console
                    // string.
                    BrandConsoleInfo brandConsole = search.GetConsole(brand.Id, message._Console);
                    if (brandConsole == null)
                    {
                        throw new ArgumentException("NoDataForTheBrandByDefault");
                    }
                    response = Construct(brandConsole);
                    // BrandName is set here because Construct only receives BrandConsoleInfo,
                    // which does not supply it.
                    response.BrandName = brand.Name;
                }
                return response;
            }
        }

        public class Request : MediatR.IRequest<Response>
        {
            [DataMember(Name = "console")]
            public string Console { get; set; }

            /// <summary>
            /// Additional Console Parameter
            /// </summary>
            public ASMS.Entities.RenlazaConsoleType _Console { get; set; }
        }


        /// <summary>
        /// Has no members of its own; every serialized field comes from Brand.
        /// </summary>
        public class Response : GetBrandCommand.Brand
        {

        }

        [DataContract]
        public class Brand
        {
            [DataMember(Name = "brandId")]
            public int? BrandId { get; set; }

            [DataMember(Name = "brandName")]
            public string BrandName { get; set; }

            [DataMember(Name = "cssFile")]
            public string CssFile { get; set; }

            [DataMember(Name = "color")]
            public Dictionary<string, string> Color { get; set; }

            [DataMember(Name = "image")]
            public Dictionary<string, string> Image { get; set; }

            [DataMember(Name = "carousel")]
            public Dictionary<string, string> Carousel { get; set; }

            [DataMember(Name = "text")]
            public Dictionary<string, string> Texts { get; set; }
        }

    }
}
