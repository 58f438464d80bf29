using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Util;
using MediatR;


namespace Renlaza.Application.Services.Company
{
    /// <summary>
    /// Groups the request, response and handler of the company detail query so the handler can be
    /// matched to its Request type.
    /// </summary>
    public static class GetDetailCommand
    {

        /// <summary>
        /// Command <see cref="Request"/>.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            #region Properties

            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            /// <value>
            /// The id.
            /// </value>
            [DataMember]
            [Required]
            public int Id { get; set; }

            #endregion
        }


        /// <summary>
        /// Command <see cref="Response"/>.
        /// </summary>
        [DataContract]
        public class Response
        {
            #region Properties

            /// <summary>
            /// Gets or sets the address1.
            /// </summary>
            /// <value>
            /// The address1.
            /// </value>
            [DataMember(Name = "address1")]
            public string Address1 { get; set; }

            /// <summary>
            /// Gets or sets the address2.
            /// </summary>
            /// <value>
            /// The address2.
            /// </value>
            [DataMember(Name = "address2")]
            public string Address2 { get; set; }

            /// <summary>
            /// Gets or sets the address3.
            /// </summary>
            /// <value>
            /// The address3.
            /// </value>
            [DataMember(Name = "address3")]
            public string Address3 { get; set; }

            /// <summary>
            /// Gets or sets the city identifier.
            /// </summary>
            /// <value>
            /// The city identifier.
            /// </value>
            [DataMember(Name = "cityId")]
            public int? CityId { get; set; }

            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            /// <value>
            /// The name.
            /// </value>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the contact.
            /// </summary>
            /// <value>
            /// The contact.
            /// </value>
            [DataMember(Name = "contact")]
            public string Contact { get; set; }

            /// <summary>
            /// Gets or sets the country identifier.
            /// </summary>
            /// <value>
            /// The country identifier.
            /// </value>
            [DataMember(Name = "countryId")]
            public int? CountryId { get; set; }

            /// <summary>
            /// Gets or sets the description.
            /// </summary>
            /// <value>
            /// The description.
            /// </value>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Gets or sets the email.
            /// </summary>
            /// <value>
            /// The email.
            /// </value>
            [DataMember(Name = "email")]
            public string Email { get; set; }

            /// <summary>
            /// Gets or sets the ext.
            /// </summary>
            /// <value>
            /// The ext.
            /// </value>
            [DataMember(Name = "ext")]
            public string Ext { get; set; }

            /// <summary>
            /// Gets or sets the fax number.
            /// </summary>
            /// <value>
            /// The fax number.
            /// </value>
            [DataMember(Name = "faxNumber")]
            public string FaxNumber { get; set; }

            /// <summary>
            /// Gets or sets the location.
            /// </summary>
            /// <value>
            /// The location.
            /// </value>
            [DataMember(Name = "location")]
            public string Location { get; set; }

            /// <summary>
            /// Gets or sets the mobil.
            /// </summary>
            /// <value>
            /// The mobil.
            /// </value>
            [DataMember(Name = "mobil")]
            public string Mobil { get; set; }

            /// <summary>
            /// Gets or sets the nit.
            /// </summary>
            /// <value>
            /// The nit.
            /// </value>
            [DataMember(Name = "nit")]
            public string Nit { get; set; }

            /// <summary>
            /// Gets or sets the phone1.
            /// </summary>
            /// <value>
            /// The phone1.
            /// </value>
            [DataMember(Name = "phone1")]
            public string Phone1 { get; set; }

            /// <summary>
            /// Gets or sets the phone2.
            /// </summary>
            /// <value>
            /// The phone2.
            /// </value>
            [DataMember(Name = "phone2")]
            public string Phone2 { get; set; }

            /// <summary>
            /// Gets or sets the phone3.
            /// </summary>
            /// <value>
            /// The phone3.
            /// </value>
            [DataMember(Name = "phone3")]
            public string Phone3 { get; set; }

            /// <summary>
            /// Gets or sets the state identifier.
            /// </summary>
            /// <value>
            /// The state identifier.
            /// </value>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            /// <value>
            /// The id.
            /// </value>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets the website.
            /// </summary>
            /// <value>
            /// The web site URL.
            /// </value>
            [DataMember(Name = "website")]
            public string WebSiteURL { get; set; }

            #region Add Values

            /// <summary>
            /// Gets or sets the name of the city.
            /// </summary>
            /// <value>
            /// The name of the city.
            /// </value>
            [DataMember(Name = "cityName")]
            public string CityName { get; set; }

            /// <summary>
            /// Gets or sets the name of the country.
            /// </summary>
            /// <value>
            /// The name of the country.
            /// </value>
            [DataMember(Name = "countryName")]
            public string CountryName { get; set; }

            #endregion

            /// <summary>
            /// Gets or sets a value indicating whether this instance is active.
            /// </summary>
            /// <value>
            /// <c>true</c> if this instance is active; otherwise, <c>false</c>.
            /// </value>
            [DataMember(Name = "isActive")]
            public bool IsActive { get; set; }


            #endregion
        }


        /// <summary>
        /// Loads one company by id and maps it to a Response. An unknown id raises
        /// ArgumentException carrying the key "CompanyIdNotExist", so a caller never receives a
        /// null response.
        /// </summary>
        public class Handler
          : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Executes the specified message.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                Response response = null;
                CompanyInfo entity = null;

                // The ICompanies implementation is resolved through Factory on every call rather
                // than held by the handler.
                entity = Factory.Resolve<ICompanies>().GetObject(message.Id);

                // A null entity means the id does not exist; no partial response is built in that
                // case.
                if (entity != null)
                    response = ConstructObject(entity);
                else
                    throw new ArgumentException("CompanyIdNotExist");

                return response;
            }
        }

        /// <summary>
        /// Constructs the object.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        internal static Response ConstructObject(CompanyInfo item)
        {
            // Copies the stored entity field by field. StateId is filled from StatusId and
            // IsActive from isActive. CityName and CountryName are first taken as stored and may
            // be replaced by catalog values below.
            Response response = new Response()
            {
                Address1 = item.Address1,
                Address2 = item.Address2,
                Address3 = item.Address3,
                CityId = item.CityId,
                CityName = item.CityName,
                Contact = item.Contact,
                CountryId = item.CountryId,
                CountryName = item.CountryName,
                Description = item.Description,
                Email = item.Email,
                Ext = item.Ext,
                FaxNumber = item.FaxNumber,
                Id = item.Id,
                IsActive = item.isActive,
                Location = item.Location,
                Mobil = item.Mobil,
                Name = item.Name,
                Nit = item.Nit,
                Phone1 = item.Phone1,
                Phone2 = item.Phone2,
                Phone3 = item.Phone3,
                StateId = item.StatusId,
                WebSiteURL = item.WebSiteURL
            };
            // The city and country names shown to the caller come from the catalog when a matching
            // entry exists, not from the entity.
            ICatalogs iCatalog = Factory.Resolve<ICatalogs>();
            Common.Entities.CatalogValuesInfo catalog = null;

            // A null CityId skips the lookup and keeps the stored CityName. When no catalog entry
            // has that id, the stored name also stays.
            if (response.CityId != null)
            {
                 // The whole CITY catalog is listed on each call and searched in order. Find
                 // returns null when nothing matches.
                 catalog = iCatalog.List("CITY")
                        .Find(x => x.Id.Equals(response.CityId.Value));

                if (catalog != null)
                    response.CityName = catalog.Value;
            }

            // Same rule for the country. The catalog variable is reused here, so it is always
            // reassigned before the null check and never carries over the city entry.
            if (response.CountryId != null)
            {
                catalog = iCatalog.List("COUNTRY")
                      .Find(x => x.Id.Equals(response.CountryId.Value));

                if (catalog != null)
                    response.CountryName = catalog.Value;
            }

            return response;
        }
    }
}
