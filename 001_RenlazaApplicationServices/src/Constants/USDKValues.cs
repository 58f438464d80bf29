namespace Renlaza.Application.Services.Constants
{
    /// <summary>
    /// Upper-case field keys for the ASDK entity layer; several share names with FieldsKeys but
    /// differ in case, so the two sets cannot be swapped.
    /// </summary>
    public static class USDKValues
    {
        /// <summary>
        /// Field key of the first line of the address.
        /// </summary>
        public const string Address1 = "ADDRESS1";

        /// <summary>
        /// Field key of the second line of the address.
        /// </summary>
        public const string Address2 = "ADDRESS2";

        /// <summary>
        /// Field key of the third line of the address.
        /// </summary>
        public const string Address3 = "ADDRESS3";

        /// <summary>
        /// Field key of this author's identifier.
        /// </summary>
        public const string AuthorId = "AUTHORID";

        /// <summary>
        /// Key of the user's birth date field.
        /// </summary>
        public const string BirthDate = "BIRTHDATE";

        /// <summary>
        /// Key of the name of the location description
        /// </summary>
        public const string BuildingDescription = "BUILDINGDESCRIPTION";

        /// <summary>
        /// Builtin field key.
        /// </summary>
        public const string Builtin = "BUILTIN";

        /// <summary>
        /// Category identifier.
        /// </summary>
        public const string CategoryId = "CATEGORYID";

        /// <summary>
        /// Charge description
        /// </summary>
        public const string ChargeDescription = "CHARGEDESCRIPTION";

        /// <summary>
        /// User boss identifier.
        /// </summary>
        public const string ChiefId = "CHIEFID";

        /// <summary>
        /// Name boss Key.
        /// </summary>
        public const string ChiefName = "CHIEFNAME";

        /// <summary>
        /// Identifier CI
        /// </summary>
        public const string CiId = "CIID";

        /// <summary>
        /// City description
        /// </summary>
        public const string CityDescription = "CITYDESCRIPTION";

        /// <summary>
        /// City identifier.
        /// </summary>
        public const string CityId = "CITYID";

        /// <summary>
        /// Profile code
        /// </summary>
        public const string CodeProfile = "CODEPROFILE";

        /// <summary>
        /// Field key of comments in comments of an item.
        /// </summary>
        public const string Commentary = "COMMENTARY";

        /// <summary>
        /// Field key of comments in data request.
        /// </summary>
        public const string Comments = "COMMENTS";

        /// <summary>
        /// Description of the user’s company.
        /// </summary>
        public const string CompanyDescription = "COMPANYDESCRIPTION";

        /// <summary>
        /// Identifier for the user’s company.
        /// </summary>
        public const string CompanyId = "COMPANYID";

        /// <summary>
        /// Description of the user’s country.
        /// </summary>
        public const string CountryDescription = "COUNTRYDESCRIPTION";

        /// <summary>
        /// Identifier for the user’s country.
        /// </summary>
        public const string CountryId = "COUNTRYID";

        /// <summary>
        /// User Identifier of customer and / or contact who reports.
        /// </summary>
        public const string CustomerId = "CUSTOMERID";

        /// <summary>
        /// Department code.
        /// </summary>
        public const string DepartmentCode = "DEPARTMENTCODE";

        /// <summary>
        /// Description of the user department.
        /// </summary>
        public const string DepartmentDescription = "DEPARTMENTDESCRIPTION";

        /// <summary>
        /// Number of department.
        /// </summary>
        public const string DepartmentNumber = "DEPARTMENTNUMBER";

        /// <summary>
        /// Field key to field of description.
        /// </summary>
        public const string Description = "DESCRIPTION";

        /// <summary>
        /// Key of user's document number.
        /// </summary>
        public const string DocumentNumber = "DOCUMENTNUMBER";

        /// <summary>
        /// Key of user's document type.
        /// </summary>
        public const string DocumentType = "DOCUMENTTYPE";

        /// <summary>
        /// Key of the user's document type description
        /// </summary>
        public const string DocumentTypeDescription = "DOCUMENTTYPEDESCRIPTION";

        /// <summary>
        /// Key of user's document type id.
        /// </summary>
        public const string DocumentTypeId = "DOCUMENTTYPEID";

        /// <summary>
        /// User email key.
        /// </summary>
        public const string Email = "EMAIL";

        /// <summary>
        /// Estimated cost of the item
        /// </summary>
        public const string ExpectedCost = "EXPECTEDCOST";

        /// <summary>
        /// User extension.
        /// </summary>
        public const string Ext = "EXT";

        /// <summary>
        /// Fax number.
        /// </summary>
        public const string Fax = "FAX";

        /// <summary>
        /// Description of the user floor.
        /// </summary>
        public const string FloorDescription = "FLOORDESCRIPTION";

        /// <summary>
        /// Identifier for the user floor.
        /// </summary>
        public const string FloorId = "FLOORID";

        /// <summary>
        /// Group field key.
        /// </summary>
        public const string GroupId = "GROUPID";

        /// <summary>
        /// Identifier del usuario que proviene del LDAP
        /// </summary>
        public const string GuidLDAP = "GUIDLDAP";

        /// <summary>
        /// Solution record.
        /// </summary>
        public const string HasKnownError = "HASKNOWNERROR";

        /// <summary>
        /// Impact field key.
        /// </summary>
        public const string ImpactId = "IMPACTID";

        /// <summary>
        /// Key of the identifier of what type of channel is being
        /// </summary>
        public const string InterfaceId = "INTERFACEID";

        /// <summary>
        /// Field key that marks if is active.
        /// </summary>
        public const string IsActive = "ISACTIVE";

        /// <summary>
        /// Is builting field key.
        /// </summary>
        public const string IsBuiltin = "ISBUILTIN";

        /// <summary>
        /// Field key that indicates that the template of an item is editable.
        /// </summary>
        public const string IsEditable = "ISEDITABLE";

        /// <summary>
        /// Field key that indicates if the item has been imported.
        /// </summary>
        public const string IsImported = "ISIMPORTED";

        /// <summary>
        /// Clave del identificador del tipo de elemento.
        /// </summary>
        public const string ItemTypeId = "ITEMTYPEID";

        /// <summary>
        /// Field key of the item version number.
        /// </summary>
        public const string ItemVersion = "ITEMVERSION";

        /// <summary>
        /// User job id.
        /// </summary>
        public const string JobId = "JOBID";

        /// <summary>
        /// Key of user's language.
        /// </summary>
        public const string Language = "LANGUAGE";

        /// <summary>
        /// Level field key.
        /// </summary>
        public const string Level = "LEVEL";

        /// <summary>
        /// User mobile phone number.
        /// </summary>
        public const string Mobil = "MOBIL";

        /// <summary>
        /// Model Identifier
        /// </summary>
        public const string ModelId = "MODELID";

        /// <summary>
        /// Name field key.
        /// </summary>
        public const string Name = "NAME";

        /// <summary>
        /// Description of department number.
        /// </summary>
        public const string NumberDepartmentDescription = "NUMBERDEPARTMENTDESCRIPTION";

        /// <summary>
        /// User password.
        /// </summary>
        public const string Password = "PASSWORD";

        /// <summary>
        /// Fixed phone number 1.
        /// </summary>
        public const string Phone1 = "PHONE1";

        /// <summary>
        /// Fixed phone number 2.
        /// </summary>
        public const string Phone2 = "PHONE2";

        /// <summary>
        /// Fixed phone number 3.
        /// </summary>
        public const string Phone3 = "PHONE3";

        /// <summary>
        /// Key of the path and filename to be associated with the request.
        /// </summary>
        public const string Picture = "PICTURE";

        /// <summary>
        /// Priority field key.
        /// </summary>
        public const string PriorityId = "PRIORITYID";

        /// <summary>
        /// Identifier of the project.
        /// </summary>
        public const string ProjectId = "PROJECTID";

        /// <summary>
        /// Service's provider field key.
        /// </summary>
        public const string ProviderId = "PROVIDERID";

        /// <summary>
        /// Actual cost of the item
        /// </summary>
        public const string RealCost = "REALCOST";

        /// <summary>
        /// Reason field key.
        /// </summary>
        public const string ReasonId = "REASONID";

        /// <summary>
        /// Registry type identifier.
        /// </summary>
        public const string RegistryTypeId = "REGISTRYTYPEID";

        /// <summary>
        /// Identifier for the service.
        /// </summary>
        public const string ServiceId = "SERVICEID";

        /// <summary>
        /// Name of the location where the user works.
        /// </summary>
        public const string SiteDescription = "SITEDESCRIPTION";

        /// <summary>
        /// Identifier for the location where the user works.
        /// </summary>
        public const string SiteId = "SITEID";

        /// <summary>
        /// SLA id field key.
        /// </summary>
        public const string SlaId = "SLAID";

        /// <summary>
        /// Specialist field key.
        /// </summary>
        public const string SpecialistId = "SPECIALISTID";

        /// <summary>
        /// Key of the identifier of the type of status.
        /// </summary>
        public const string StateId = "STATEID";

        /// <summary>
        /// Field key of subject in data request.
        /// </summary>
        public const string Subject = "SUBJECT";

        /// <summary>
        /// Field key to field temporal item identifier value
        /// </summary>
        public const string TempItemId = "TEMPITEMID";

        /// <summary>
        /// Urgency field key
        /// </summary>     
        public const string UrgencyId = "URGENCYID";

        /// <summary>
        /// Field key of user name.
        /// </summary>
        public const string UserName = "USERNAME";
    }
}
