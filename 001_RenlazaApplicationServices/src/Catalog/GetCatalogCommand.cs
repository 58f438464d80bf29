/*
 * Returns the values of one named catalog in a requested language. The handler maps the caller's
 * catalog name, ignoring case, to the name the catalog service expects. It loads that catalog and
 * converts its entries with ConstructListCatalog. Names outside the known set are rejected.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using MediatR;
using Renlaza.Common.Entities;

using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;


namespace Renlaza.Application.Services.Catalog
{
    public static class GetCatalogCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                var serviceCatalog = Factory.Resolve<Renlaza.ASMS.Interfaces.ICatalogs>();
                List<CatalogValuesInfo> catalogList = null;
                string database = string.Empty;

                // ToUpper makes the match case-insensitive, so brand and Brand both select BRAND.
                // A null CatalogName throws before any lookup.
                switch (message.CatalogName.ToUpper ())
                {
                    case "BRAND":
                        database = "BRAND";
                        break;
                    // Most names map to themselves, but a few differ: BUILDING becomes BUILDING1,
                    // COMPANY becomes COMPANY1 and DOCUMENTTYPE becomes IDENTIFICATIONTYPE. The
                    // request name and the stored catalog name therefore can't be assumed equal.
                    case "BUILDING":
                        database = "BUILDING1";
                        break;
                    case "CHARGES":
                        database = "CHARGES";
                        break;
                    case "CITY":
                        database = "CITY";
                        break;
                    case "COMPANY":
                        database = "COMPANY1";
                        break;
                    case "COMPONENT_TYPE":
                        database = "COMPONENT_TYPE";
                        break;
                    case "COUNTRY":
                        database = "COUNTRY";
                        break;
                    case "DEPARTAMENTNUMBER":
                        database = "DEPARTAMENTNUMBER";
                        break;
                    case "DEPARTMENT":
                        database = "DEPARTMENT";
                        break;
                    case "DOCUMENTTYPE":
                        database = "IDENTIFICATIONTYPE";
                        break;
                    case "FLOOR":
                        database = "FLOOR";
                        break;
                    case "SITE":
                        database = "SITE";
                        break;
                    case "IMPACT":
                        database = "IMPACT";
                        break;
                    case "MODEL":
                        database = "MODEL";
                        break;
                    case "PRIORITY":
                        database = "PRIORITY";
                        break;
                    case "REGISTRY_TYPE":
                        database = "REGISTRY_TYPE";
                        break;
                    case "RELATION_TYPE":
                        database = "RELATION_TYPE";
                        break;
                    case "MEASURE_UNIT":
                        database = "MEASURE_UNIT";
                        break;
                    case "URGENCY":
                        database = "URGENCY";
                        break;

                    // Any name not listed throws ArgumentException with the message key
                    // InvalidDescriptionCatalog, so the catalog service is never called with an
                    // unknown name.
                    default:
                        throw new ArgumentException("InvalidDescriptionCatalog");
                }
                // database is always set when this line is reached, because every case assigns it
                // and the default throws.
                catalogList = serviceCatalog.List(database);

                // The language affects only the conversion of entries; the catalog is loaded the
                // same way for every language.
                response.Data = ConstructList.ConstructListCatalog(catalogList, message.Language);

                // Count comes from the loaded catalog list, not from the converted Data.
                response.Count = catalogList.Count;

                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember(Name = "catalogName")]
            public string CatalogName { get; set; }

            [DataMember(Name = "language")]
            public Utils.Generic.Language Language { get; set; }
        }

        public class Response : ListDataInfo<CatalogValues> { }
    }
}
