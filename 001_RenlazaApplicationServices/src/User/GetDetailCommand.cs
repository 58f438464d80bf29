/*
 * Returns the detail record for a user chosen by numeric id, and uses the current user when no
 * positive id is given. Handle picks the id, fetches the user through the user service and hands
 * it to ConstructObject. ConstructObject copies the record into a Response and then fills display
 * names from catalog lists keyed by the record's ids. Handle then looks up the user's photo by a
 * path built from the id and picture name and adds its file id if found. The Response has the same
 * shape as the one in GetDetailByUserNameCommand, plus CultureName and TimeZone.
 */
namespace Renlaza.Application.Services.User
{
    using Entities;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using MediatR;
    using Utils;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.ASMS.Interfaces;
    using UserInfo = Renlaza.ASMS.Entities.UserInfo;
    using Generic = Renlaza.ASMS.Entities.Generic;

    /// <summary>
    /// Command to be executed when this action is requested
    /// Example: GetDetailCommand is one of the available commands on User
    /// </summary>
    public static class GetDetailCommand
    {

        /// <summary>
        /// Copies the UserInfo into a Response, then resolves up to ten ids against their catalogs.
        /// Names seeded from the record (city, building, country, floor, company) are overwritten
        /// only on a catalog hit. Names with no seed (job, department code, department, site,
        /// document type) stay null when their id is unset or unmatched.
        /// </summary>
        internal static Response ConstructObject(UserInfo item)
        {
            // CultureName and TimeZone are copied as they are, with no catalog lookup. BirthDate
            // passes through Date.DateToLong to fit the long? property.
            Response userResponse = new Response() { Active = item.Active,
                                                    Address1 = item.Address1,
                                                    Address2 = item.Address2,
                                                    Address3 = item.Address3,
                                                    BirthDate = Date.DateToLong(item.BirthDate),
                                                    BuildingId = item.BuildingId,
                                                    BuildingName = item.BuildingDescription,
                                                    ChargeDescription = item.ChargeDescription,
                                                    CityName = item.CityDescription,
                                                    CityId = item.CityId,
                                                    CompanyId = item.CompanyId,
                                                    CompanyName = item.CompanyDescription,
                                                    CountryId = item.CountryId,
                                                    CountryName = item.CountryDescription,
                                                    CultureName = item.CultureName,
                                                    DepartmentCode = item.DepartmentCode,
                                                    DepartmentNumber = item.DepartmentNumber,
                                                    Document = item.DocumentNumber,
                                                    DocumentType = item.DocumentType,
                                                    DocumentTypeId = item.DocumentTypeId,
                                                    Email = item.Email,
                                                    Ext = item.Ext,
                                                    Fax = item.Fax,
                                                    FloorId = item.FloorId,
                                                    FloorName = item.FloorDescription,
                                                    Id = item.Id,
                                                    IsActive = item.IsActive,
                                                    JobId = item.JobId,
                                                    Mobile = item.Mobil,
                                                    Name = item.Name,
                                                    Phone1 = item.Phone1,
                                                    Phone2 = item.Phone2,
                                                    Phone3 = item.Phone3,
                                                    Picture = item.Picture,
                                                    SiteId = item.SiteId,
                                                    SiteDescription = item.SiteDescription,
                                                    TimeZone = item.TimeZone,
                                                    UserName = item.UserName
                                                    };


            // obtener loos catalogos asociados
            ICatalogs catalogs = Factory.Resolve<ICatalogs>();
            // Reassigned in every block before it is tested, so a result from one catalog never
            // leaks into another field.
            CatalogValuesInfo catalogValue = null;

            // Each set id costs one catalogs.List call, so a fully filled record triggers ten
            // catalog fetches and an empty one triggers none.
            if(userResponse.JobId.HasValue)
            {
                catalogValue = null;
                // Example: JobId 3 sets JobName to the Value of the CHARGES entry with Id 3. With
                // no such entry, JobName stays null.
                catalogValue = catalogs.List("CHARGES").Find(x => x.Id.Equals(userResponse.JobId.Value));

                if(catalogValue != null)
                {
                    userResponse.JobName = catalogValue.Value;
                }
            }
            
            if (userResponse.CityId.HasValue)
            {
                catalogValue = null;
                // On a match, CityName is replaced with the catalog's Value. On a miss, it keeps
                // CityDescription from the copy step.
                catalogValue = catalogs.List("CITY").Find(x => x.Id.Equals(userResponse.CityId.Value));

                if (catalogValue != null)
                {
                    userResponse.CityName = catalogValue.Value;
                }
            }
            
            if (userResponse.DepartmentCode.HasValue)
            {
                catalogValue = null;
                // Fills DepartmentCodeName, which is separate from DepartmentName, filled from
                // DepartmentNumber below.
                catalogValue = catalogs.List("DEPARTMENT").Find(x => x.Id.Equals(userResponse.DepartmentCode.Value));

                if (catalogValue != null)
                {
                    userResponse.DepartmentCodeName = catalogValue.Value;
                }
            }
            
            if (userResponse.BuildingId.HasValue)
            {
                catalogValue = null;
                // BuildingName keeps BuildingDescription unless BUILDING1 has an entry with this
                // id.
                catalogValue = catalogs.List("BUILDING1").Find(x => x.Id.Equals(userResponse.BuildingId.Value));

                if (catalogValue != null)
                {
                    userResponse.BuildingName = catalogValue.Value;
                }
            }
            
            if (userResponse.DepartmentNumber.HasValue)
            {
                catalogValue = null;
                // DepartmentName has no other source, so it is null unless this lookup matches.
                catalogValue = catalogs.List("DEPARTAMENTNUMBER").Find(x => x.Id.Equals(userResponse.DepartmentNumber.Value));

                if (catalogValue != null)
                {
                    userResponse.DepartmentName = catalogValue.Value;
                }
            }
            
            if (userResponse.CountryId.HasValue)
            {
                catalogValue = null;
                // CountryName starts as CountryDescription and is replaced only when COUNTRY has a
                // matching entry.
                catalogValue = catalogs.List("COUNTRY").Find(x => x.Id.Equals(userResponse.CountryId.Value));

                if (catalogValue != null)
                {
                    userResponse.CountryName = catalogValue.Value;
                }
            }
            
            if (userResponse.FloorId.HasValue)
            {
                catalogValue = null;
                // FloorName starts as FloorDescription and is replaced only on a FLOOR hit.
                catalogValue = catalogs.List("FLOOR").Find(x => x.Id.Equals(userResponse.FloorId.Value));

                if (catalogValue != null)
                {
                    userResponse.FloorName = catalogValue.Value;
                }
            }
            
            if (userResponse.SiteId.HasValue)
            {
                catalogValue = null;
                // Only SiteName is set here. SiteDescription keeps the record's own text.
                catalogValue = catalogs.List("SITE").Find(x => x.Id.Equals(userResponse.SiteId.Value));

                if (catalogValue != null)
                {
                    userResponse.SiteName = catalogValue.Value;
                }
            }
            
            if (userResponse.CompanyId.HasValue)
            {
                catalogValue = null;
                // CompanyName starts as CompanyDescription and is replaced only on a COMPANY1 hit.
                catalogValue = catalogs.List("COMPANY1").Find(x => x.Id.Equals(userResponse.CompanyId.Value));

                if (catalogValue != null)
                {
                    userResponse.CompanyName = catalogValue.Value;
                }
            }
            
            if (userResponse.DocumentTypeId.HasValue)
            {
                catalogValue = null;
                // Sets DocumentTypeName only. The DocumentType string copied from the record is
                // left as it was.
                catalogValue = catalogs.List("IDENTIFICATIONTYPE").Find(x => x.Id.Equals(userResponse.DocumentTypeId.Value));

                if (catalogValue != null)
                {
                    userResponse.DocumentTypeName = catalogValue.Value;
                }
            }


            // The result has no PictureId yet; Handle sets it afterwards from the file service.
            return userResponse;
        }

        /// <summary>
        /// HandlerService for Command
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            #region Methods

            /// <summary>
            /// Chooses which user to load, builds the response, then adds the photo's file id. A
            /// null user from the service ends in an exception rather than a null response.
            /// </summary>
            public Response Handle(Request message)
            {
                Response userResponse = null;
                UserInfo user = null;
                string path = string.Empty;

                IUser userService = Factory.Resolve<IUser>();
                IFiles fileService = Factory.Resolve<IFiles>();

                #region Logic



                // Any id that is missing or not positive falls back to Generic.GetCurrentUser(),
                // so a caller asks for its own record by omitting Id or sending 0.
                if (message.Id.HasValue)
                {
                    // Example: Id 15 loads user 15. Id 0 or -3 load the current user, the same as
                    // leaving Id out.
                    if (message.Id.Value > 0)
                    {
                        user = userService.GetObject(message.Id.Value);

                    }
                    else
                    {
                        user = userService.GetObject(Generic.GetCurrentUser().Value);

                    }
                }
                else
                {
                    user = userService.GetObject(Generic.GetCurrentUser().Value);

                }

                if (user != null)
                {
                    userResponse = GetDetailCommand.ConstructObject(user);

                    // Photos are stored in a folder for each user. Example: Id 42 with Picture
                    // "me.png" gives "ServiceDesk/Photos/42/me.png". A null Picture concatenates
                    // as empty, leaving only the folder path.
                    path = "ServiceDesk/Photos/" + user.Id.ToString() + "/";

                    DocumentInfo fileInfo = fileService.GetFileInfobyPath(path + user.Picture );

                    // With no file entry for the path, PictureId stays null even though Picture
                    // may hold a name.
                    if (fileInfo != null)
                    {
                        userResponse.PictureId = fileInfo.Id;
                    }
                }
                else
                {
                    // Reached when the service returns no user, whether for an explicit id or for
                    // the current user.
                    throw new ArgumentException("UserIdNotExist");
                }

                #endregion


                return userResponse;
            }

            #endregion
        }

        /// <summary>
        /// Request for command
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            #region Properties

            /// <summary>
            /// Optional. When absent, zero or negative, Handle loads the current user instead.
            /// </summary>
            [DataMember]
            public int? Id { get; set; }

            #endregion
        }

        /// <summary>
        /// Response of command
        /// </summary>
        [DataContract]
        public class Response
        {
            #region Properties

            /// <summary>
            /// Serialized names are fixed by the Name values, so renaming a property keeps the wire
            /// format, while editing a Name changes what clients receive.
            /// </summary>
            [DataMember(Name = "active")]
            public int? Active { get; set; }

            [DataMember(Name = "address1")]
            public string Address1 { get; set; }

            [DataMember(Name = "address2")]
            public string Address2 { get; set; }

            [DataMember(Name = "address3")]
            public string Address3 { get; set; }

            [DataMember(Name = "birthDate")]
            public long? BirthDate { get; set; }

            [DataMember(Name = "buildingId")]
            public int? BuildingId { get; set; }

            [DataMember(Name = "buildingName")]
            public string BuildingName { get; set; }

            /// <summary>
            /// Serialized as chargeName, although the property is ChargeDescription and is copied
            /// from the record's ChargeDescription.
            /// </summary>
            [DataMember(Name = "chargeName")]
            public string ChargeDescription { get; set; }

            [DataMember(Name = "cityId")]
            public int? CityId { get; set; }

            [DataMember(Name = "cityName")]
            public string CityName { get; set; }

            [DataMember(Name = "companyId")]
            public int? CompanyId { get; set; }

            [DataMember(Name = "companyName")]
            public string CompanyName { get; set; }

            [DataMember(Name = "countryId")]
            public int? CountryId { get; set; }

            [DataMember(Name = "countryName")]
            public string CountryName { get; set; }

            /// <summary>
            /// Copied straight from the record. It has no counterpart in the by-name response.
            /// </summary>
            [DataMember(Name = "cultureName")]
            public string CultureName { get; set; }

            [DataMember(Name = "departmentCode")]
            public int? DepartmentCode { get; set; }

            [DataMember(Name = "departmentCodeName")]
            public string DepartmentCodeName { get; set; }

            [DataMember(Name = "departmentNumber")]
            public int? DepartmentNumber { get; set; }

            [DataMember(Name = "departmentName")]
            public string DepartmentName { get; set; }

            [DataMember(Name = "documentNumber")]
            public string Document { get; set; }

            [DataMember(Name = "documentType")]
            public string DocumentType { get; set; }

            [DataMember(Name = "documentTypeId")]
            public int? DocumentTypeId { get; set; }

            [DataMember(Name = "documentTypeName")]
            public string DocumentTypeName { get; set; }

            [DataMember(Name = "email")]
            public string Email { get; set; }

            [DataMember(Name = "ext")]
            public string Ext { get; set; }

            [DataMember(Name = "fax")]
            public string Fax { get; set; }

            [DataMember(Name = "floorId")]
            public int? FloorId { get; set; }

            [DataMember(Name = "floorName")]
            public string FloorName { get; set; }

            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "isActive")]
            public bool IsActive { get; set; }

            [DataMember(Name = "jobId")]
            public int? JobId { get; set; }

            [DataMember(Name = "jobName")]
            public string JobName { get; set; }

            /// <summary>
            /// The wire name mobil follows the source field Mobil, not this property's name.
            /// </summary>
            [DataMember(Name = "mobil")]
            public string Mobile { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "phone1")]
            public string Phone1 { get; set; }

            [DataMember(Name = "phone2")]
            public string Phone2 { get; set; }

            [DataMember(Name = "phone3")]
            public string Phone3 { get; set; }

            [DataMember(Name = "picture")]
            public string Picture { get; set; }

            /// <summary>
            /// Filled by Handle only when the file service finds the photo path, and null
            /// otherwise.
            /// </summary>
            [DataMember(Name = "pictureId")]
            public int? PictureId { get; set; }

            [DataMember(Name = "siteId")]
            public int? SiteId { get; set; }

            [DataMember(Name = "siteName")]
            public string SiteName { get; set; }

            [DataMember(Name = "siteDescription")]
            public string SiteDescription { get; set; }

            /// <summary>
            /// Copied straight from the record with no conversion or lookup.
            /// </summary>
            [DataMember(Name = "timeZone")]
            public string TimeZone { get; set; }

            [DataMember(Name = "userName")]
            public string UserName { get; set; }

            #endregion
        }


    }
}
