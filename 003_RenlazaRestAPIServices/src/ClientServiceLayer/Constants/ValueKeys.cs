namespace Renlaza.Rest.API.Services.ClientServiceLayer.Constants
{
	/// <summary>
	/// Constantes que contienen valores.
	/// </summary>
	public static class ValueKeys
	{
		/// <summary>
		/// Constante ASC.
		/// </summary>
		public const string Asc = "ASC";

		/// <summary>
		/// Constante BOOL.
		/// </summary>
		public const string BoolType = "BOOL";

		/// <summary>
		/// Constante desc.
		/// </summary>
		public const string Desc = "DESC";

		/// <summary>
		/// Constante FAVORITEBYUSER.
		/// </summary>
		public const string FavoriteByUser = "FAVORITEBYUSER";

		/// <summary>
		/// Constante INT.
		/// </summary>
		public const string IntType = "INT";

		/// <summary>
		/// Constante LASTADDEDBYCATEGORY.
		/// </summary>
		public const string LastAddedByCategory = "LASTADDEDBYCATEGORY";

		/// <summary>
		/// Constante LASTADDEDBYPROJECT.
		/// </summary>
		public const string LastAddedByProject = "LASTADDEDBYPROJECT";

		/// <summary>
		/// Constante LASTVISITEDBYUSER.
		/// </summary>
		public const string LastVisitedByUser = "LASTVISITEDBYUSER";

		/// <summary>
		/// Constante MOSTQUALIFIEDBYUSER.
		/// </summary>
		public const string MostQualifiedByUser = "MOSTQUALIFIEDBYUSER";

		/// <summary>
		/// Constante MOSTVISITEDBYCATEGORY.
		/// </summary>
		public const string MostVisitedByCategory = "MOSTVISITEDBYCATEGORY";

		/// <summary>
		/// Constante MOSTVISITEDBYPROJECT.
		/// </summary>
		public const string MostVisitedByProject = "MOSTVISITEDBYPROJECT";

		/// <summary>
		/// Constante MOSTVISITEDBYUSER.
		/// </summary>
		public const string MostVisitedByUser = "MOSTVISITEDBYUSER";

		/// <summary>
		/// Constante PRIVATE.
		/// </summary>
		public const string PRIVATEARTICLES = "PRIVATE";

		/// <summary>
		/// Constante PUBLIC.
		/// </summary>
		public const string PUBLICARTICLES = "PUBLIC";

		/// <summary>
		/// Constante QUALIFIEDBYCATEGORY.
		/// </summary>
		public const string QualifiedByCategory = "QUALIFIEDBYCATEGORY";

		/// <summary>
		/// Constante QUALIFIEDBYPROJECT.
		/// </summary>
		public const string QualifiedByProject = "QUALIFIEDBYPROJECT";

		/// <summary>
		/// Constante QUALIFIEDBYUSER.
		/// </summary>
		public const string QualifiedByUser = "QUALIFIEDBYUSER";

		/// <summary>
		/// Constante STRING.
		/// </summary>
		public const string StringType = "STRING";

		/// <summary>
		/// Constante que define el id del artículo privado.
		/// </summary>
		public const int PRIVATE = 0;

		/// <summary>
		/// Constante que define el id del artículo público.
		/// </summary>
		public const int PUBLIC = 1;

		/// <summary>
		/// Constante ACTIVE.
		/// </summary>
		public const string Active = "ACTIVE";

		/// <summary>
		/// Constante Address1.
		/// </summary>
		public const string Address1 = "ADDRESS1";

		/// <summary>
		/// Constante Address2.
		/// </summary>
		public const string Address2 = "ADDRESS2";

		/// <summary>
		/// Constante Address3.
		/// </summary>
		public const string Address3 = "ADDRESS3";

		/// <summary>
		/// Constante AuthorId.
		/// </summary>
		public const string AuthorId = "AUTHORID";

		/// <summary>
		/// Constante BackOutPlan.
		/// </summary>
		public const string BackOutPlan = "BACKOUTPLAN";

		/// <summary>
		/// Constante BirthDate.
		/// </summary>
		public const string BirthDate = "BIRTHDATE";

		/// <summary>
		/// Constante BuildingDescription.
		/// </summary>
		public const string BuildingDescription = "BUILDINGDESCRIPTION";

		/// <summary>
		/// Constante BuildingId.
		/// </summary>
		public const string BuildingId = "BUILDINGID";

		/// <summary>
		/// Constante Builtin.
		/// </summary>
		public const string Builtin = "BUILTIN";

		/// <summary>
		/// Constante CategoryId.
		/// </summary>
		public const string CategoryId = "CATEGORYID";

		/// <summary>
		/// Constante CauseId.
		/// </summary>
		public const string CauseId = "CAUSEID";

		/// <summary>
		/// Constante ChargeDescription.
		/// </summary>
		public const string ChargeDescription = "CHARGEDESCRIPTION";

		/// <summary>
		/// Constante CHATSESSIONID.
		/// </summary>
		public const string ChatSessionId = "CHATSESSIONID";

		/// <summary>
		/// Constante ChiefId.
		/// </summary>
		public const string ChiefId = "CHIEFID";

		/// <summary>
		/// Constante ChiefName.
		/// </summary>
		public const string ChiefName = "CHIEFNAME";

		/// <summary>
		/// Constante CiId.
		/// </summary>
		public const string CiId = "CIID";

		/// <summary>
		/// Constante CityDescription.
		/// </summary>
		public const string CityDescription = "CITYDESCRIPTION";

		/// <summary>
		/// Constante CityId.
		/// </summary>
		public const string CityId = "CITYID";

		/// <summary>
		/// Constante CodeProfile.
		/// </summary>
		public const string CodeProfile = "CODEPROFILE";

		/// <summary>
		/// Constante Comments.
		/// </summary>
		public const string Comments = "COMMENTS";

		/// <summary>
		/// Constante CompanyDescription.
		/// </summary>
		public const string CompanyDescription = "COMPANYDESCRIPTION";

		/// <summary>
		/// Constante CountryDescription.
		/// </summary>
		public const string CountryDescription = "COUNTRYDESCRIPTION";

		/// <summary>
		/// Constante CountryId.
		/// </summary>
		public const string CountryId = "COUNTRYID";

		/// <summary>
		/// Constante Commentary.
		/// </summary>
		public const string Commentary = "COMMENTARY";

		/// <summary>
		/// Constante CompanyId.
		/// </summary>
		public const string CompanyId = "COMPANYID";

		/// <summary>
		/// Constante CustomerId.
		/// </summary>
		public const string CustomerId = "CUSTOMERID";

		/// <summary>
		/// Constante DefaultLanguage.
		/// </summary>
		public const string DefaultLanguage = "ESP";

		/// <summary>
		/// Constante DepartmentCode.
		/// </summary>
		public const string DepartmentCode = "DEPARTMENTCODE";

		/// <summary>
		/// Constante DepartmentDescription.
		/// </summary>
		public const string DepartmentDescription = "DEPARTMENTDESCRIPTION";

		/// <summary>
		/// Constante DepartmentNumber.
		/// </summary>
		public const string DepartmentNumber = "DEPARTMENTNUMBER";

		/// <summary>
		/// Constante Description.
		/// </summary>
		public const string Description = "DESCRIPTION";

		/// <summary>
		/// Constante DocumentNumber.
		/// </summary>
		public const string DocumentNumber = "DOCUMENTNUMBER";

		/// <summary>
		/// Constante DocumentType.
		/// </summary>
		public const string DocumentType = "DOCUMENTTYPE";

		/// <summary>
		/// Constante DocumentTypeDescription.
		/// </summary>
		public const string DocumentTypeDescription = "DOCUMENTTYPEDESCRIPTION";

		/// <summary>
		/// Constante DocumentTypeId.
		/// </summary>
		public const string DocumentTypeId = "DOCUMENTTYPEID";

		/// <summary>
		/// Constante Email.
		/// </summary>
		public const string Email = "EMAIL";

		/// <summary>
		/// Constante ExpectedCost.
		/// </summary>
		public const string ExpectedCost = "EXPECTEDCOST";

		/// <summary>
		/// Constante Ext.
		/// </summary>
		public const string Ext = "EXT";

		/// <summary>
		/// Constante Fax.
		/// </summary>
		public const string Fax = "FAX";

		/// <summary>
		/// Constante FloorDescription.
		/// </summary>
		public const string FloorDescription = "FLOORDESCRIPTION";

		/// <summary>
		/// Constante FloorId.
		/// </summary>
		public const string FloorId = "FLOORID";

		/// <summary>
		/// Constante GroupId.
		/// </summary>
		public const string GroupId = "GROUPID";

		/// <summary>
		/// Constante GuidLDAP.
		/// </summary>
		public const string GuidLDAP = "GUIDLDAP";

		/// <summary>
		/// Constante HasKnownError.
		/// </summary>
		public const string HasKnownError = "HASKNOWNERROR";

		/// <summary>
		/// Constante Id.
		/// </summary>
		public const string Id = "ID";

		/// <summary>
		/// Constante IdByProject.
		/// </summary>
		public const string IdByProject = "IDBYPROJECT";

		/// <summary>
		/// Constante ImpactId.
		/// </summary>
		public const string ImpactId = "IMPACTID";

		/// <summary>
		/// Constante InterfaceId.
		/// </summary>
		public const string InterfaceId = "INTERFACEID";

		/// <summary>
		/// Constante IsActive.
		/// </summary>
		public const string IsActive = "ISACTIVE";

		/// <summary>
		/// Constante IsBuiltin.
		/// </summary>
		public const string IsBuiltin = "ISBUILTIN";

		/// <summary>
		/// Constante IsEditable.
		/// </summary>
		public const string IsEditable = "ISEDITABLE";

		/// <summary>
		/// Constante IsImported.
		/// </summary>
		public const string IsImported = "ISIMPORTED";

		/// <summary>
		/// Constante ItemTypeId.
		/// </summary>
		public const string ItemTypeId = "ITEMTYPEID";

		/// <summary>
		/// Constante ItemVersion.
		/// </summary>
		public const string ItemVersion = "ITEMVERSION";

		/// <summary>
		/// Constante JobId.
		/// </summary>
		public const string JobId = "JOBID";

		/// <summary>
		/// Constanet Language.
		/// </summary>
		public const string Language = "LANGUAGE";

		/// <summary>
		/// Constante Levl.
		/// </summary>
		public const string Level = "LEVEL";

		/// <summary>
		/// Constante Mobil.
		/// </summary>
		public const string Mobil = "MOBIL";

		/// <summary>
		/// Constante ModelId.
		/// </summary>
		public const string ModelId = "MODELID";

		/// <summary>
		/// Constane Name.
		/// </summary>
		public const string Name = "NAME";

		/// <summary>
		/// Constante NumberDepartmentDescription.
		/// </summary>
		public const string NumberDepartmentDescription = "NUMBERDEPARTMENTDESCRIPTION";

		/// <summary>
		/// Constante DESC (ordenar desde atrás).
		/// </summary>
		public const string OrderTypeByDefault = "DESC";

		/// <summary>
		/// Constante Password.
		/// </summary>
		public const string Password = "PASSWORD";

		/// <summary>
		/// Constante Phone1.
		/// </summary>
		public const string Phone1 = "PHONE1";

		/// <summary>
		/// Constante Phone2.
		/// </summary>
		public const string Phone2 = "PHONE2";

		/// <summary>
		/// Constante Phone3.
		/// </summary>
		public const string Phone3 = "PHONE3";

		/// <summary>
		/// Constante Picture.
		/// </summary>
		public const string Picture = "PICTURE";

		/// <summary>
		/// Constante PrecaseId.
		/// </summary>
		public const string PrecaseId = "PRECASEID";

		/// <summary>
		/// Constante PriorityId.
		/// </summary>
		public const string PriorityId = "PRIORITYID";

		/// <summary>
		/// Constante ProccedureId.
		/// </summary>
		public const string ProcedureId = "PROCEDUREID";

		/// <summary>
		/// Constante ProjectId.
		/// </summary>
		public const string ProjectId = "PROJECTID";

		/// <summary>
		/// Constanet ProviderId.
		/// </summary>
		public const string ProviderId = "PROVIDERID";

		/// <summary>
		/// Constanet PSA.
		/// </summary>
		public const string PSA = "PSA";

		/// <summary>
		/// Constante RealCost.
		/// </summary>
		public const string RealCost = "REALCOST";

		/// <summary>
		/// Constanet ReasonId.
		/// </summary>
		public const string ReasonId = "REASONID";

		/// <summary>
		/// Constanet RegistryTypeId.
		/// </summary>
		public const string RegistryTypeId = "REGISTRYTYPEID";

		/// <summary>
		/// Constante Scope.
		/// </summary>
		public const string Scope = "SCOPE";

		/// <summary>
		/// Constante ServiceId.
		/// </summary>
		public const string ServiceId = "SERVICEID";

		/// <summary>
		/// Constante SiteDescription.
		/// </summary>
		public const string SiteDescription = "SITEDESCRIPTION";

		/// <summary>
		/// Constante SiteId.
		/// </summary>
		public const string SiteId = "SITEID";

		/// <summary>
		/// Constante SlaId.
		/// </summary>
		public const string SlaId = "SLAID";

		/// <summary>
		/// Constante SpecialistId.
		/// </summary>
		public const string SpecialistId = "SPECIALISTID";

		/// <summary>
		/// Constante StateId.
		/// </summary>
		public const string StateId = "STATEID";

		/// <summary>
		/// Constante Subject.
		/// </summary>
		public const string Subject = "SUBJECT";

		/// <summary>
		/// Constante TempItemId.
		/// </summary>
		public const string TempItemId = "TEMPITEMID";

		/// <summary>
		/// Constante UrgencyId.
		/// </summary>
		public const string UrgencyId = "URGENCYID";

		/// <summary>
		/// Constante UserName.
		/// </summary>
		public const string UserName = "USERNAME";
	}
}
