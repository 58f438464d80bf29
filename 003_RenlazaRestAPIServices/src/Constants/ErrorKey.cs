/*
 * Holds error key texts as public compile-time string constants, grouped by region into missing
 * values, empty values, invalid values, a forbidden action, argument checks, a missing permission
 * and operation failures. The class has no methods or state. Callers pass a constant wherever a
 * key text is expected, and because every member is a const, its text is copied into each calling
 * assembly when that assembly compiles. Changing a value therefore reaches a caller only after the
 * caller is recompiled. Most values repeat their identifier, but four do not, so code must use the
 * constant itself rather than rebuild the text from the identifier.
 */
namespace Renlaza.Rest.API.Services.Constants
{
    /// <summary>
    /// keys for messages - resources of errors.
    /// </summary>
    public static class ErrorKey
    {
        #region Required keys
        /// <summary>
        /// Keys for input that is absent. Regions have no effect on the compiled class, so a key's
        /// group and position only help reading, and moving a constant between regions changes
        /// nothing for callers. This first key puts ForIntegration after IsRequired, while the
        /// Validations region has a key that puts the same words first.
        /// </summary>
        public const string GuIdIsRequiredForIntegration = "GuIdIsRequiredForIntegration";
        public const string IdentifierIsRequired = "IdentifierIsRequired";
        public const string IdIsRequired = "IdIsRequired";
        /// <summary>
        /// Unlike its neighbours, this value names no field, so the key by itself does not tell
        /// which input was missing.
        /// </summary>
        public const string IsRequired = "IsRequired";
        public const string IsReverseIsRequired = "IsReverseIsRequired";
        public const string ModelIdIsRequired = "ModelIdIsRequired";
        public const string ItemIdIsRequired = "ItemIdIsRequired";
        public const string KeyIsRequired = "KeyIsRequired";
        public const string NameIsRequired = "NameIsRequired";
        public const string ParentIdIsRequired = "ParentIdIsRequired";
        public const string PublicValueIsRequired = "PublicValueIsRequired";
        public const string ServiceIdIsRequired = "ServiceIdIsRequired";
        public const string ItemVersionIsRequired = "ItemVersionIsRequired";
        public const string ProjectIdIsRequired = "ProjectIdIsRequired";
        public const string ColumnsIsRequired = "ColumnsIsRequired";
        public const string BoardIsRequired = "BoardIsRequired";
        public const string SearchListIsRequired = "SearchListIsRequired";
        public const string ViewIdIsRequired = "ViewIdIsRequired";
        public const string FilterIsRequired = "FilterIsRequired";
        public const string GroupIdIsRequired = "GroupIdIsRequired";
        public const string ItemTypeIsRequired = "ItemTypeIsRequired";
        public const string GroupByIsRequired = "GroupByIsRequired";
        /// <summary>
        /// The value is InitialDateIsRequired, not the identifier's text. Anything matching on the
        /// string must look for InitialDateIsRequired, and nameof(ErrorKey.StartDateIsRequired)
        /// yields a different string from the value.
        /// </summary>
        public const string StartDateIsRequired = "InitialDateIsRequired";
        /// <summary>
        /// Likewise the value is FinalDateIsRequired. Renaming the identifier leaves the emitted
        /// text unchanged, while editing the string changes what every recompiled caller emits.
        /// </summary>
        public const string EndDateIsRequired = "FinalDateIsRequired";
        public const string TypeIsRequired = "TypeIsRequired";
        public const string ResponsibleIdIsRequired = "ResponsibleIdIsRequired";
        public const string DurationIsRequired = "DurationIsRequired";
        public const string EffortIsRequired = "EffortIsRequired";
        public const string StateIdIsRequired = "StateIdIsRequired";
        /// <summary>
        /// One key covers two inputs in its text, UserIdOrReceiver, so emitting it does not say
        /// which of the two was absent.
        /// </summary>
        public const string UserIdOrReceiverIsRequired = "UserIdOrReceiverIsRequired";
        public const string SubjectIsRequired = "SubjectIsRequired";
        public const string BodyIsRequired = "BodyIsRequired";
        public const string AdditionalFieldIsRequired = "AdditionalFieldIsRequired";
        public const string FileDescriptionIsRequired = "FileDescriptionIsRequired";
        public const string CategoryIdIsRequired = "CategoryIdIsRequired";
        public const string RelatedItemTypeIsRequired = "RelatedItemTypeIsRequired";
        public const string DescriptionIsRequired = "DescriptionIsRequired";
        public const string ConsoleTypeIsRequired = "ConsoleTypeIsRequired";
        public const string UserNameIsRequired = "UserNameIsRequired";
        public const string SpecialistIdIsRequired = "SpecialistIdIsRequired";
        #endregion

        #region Empty keys
        /// <summary>
        /// Keys ending in IsEmpty rather than IsRequired. CategoryId, ModelId and StateId each have
        /// both an IsRequired key and an IsEmpty key, so the two are separate strings and a
        /// comparison against one never matches the other.
        /// </summary>
        public const string CategoryIdIsEmpty = "CategoryIdIsEmpty";
        public const string ModelIdIsEmpty = "ModelIdIsEmpty";
        public const string StateIdIsEmpty = "StateIdIsEmpty";
        #endregion

        #region Invalid keys
        /// <summary>
        /// Keys for values that are present but not accepted, each named Invalid followed by its
        /// subject. InvalidCategoryId and CategoryIdIsRequired, for example, are unrelated texts,
        /// so a check for one never catches the other.
        /// </summary>
        public const string InvalidAdditionalFieldId = "InvalidAdditionalFieldId";
        public const string InvalidAdditionalFieldValue = "InvalidAdditionalFieldValue";
        public const string InvalidCategoryId = "InvalidCategoryId";
        public const string InvalidConcept = "InvalidConcept";
        public const string InvalidConsole = "InvalidConsole";
        public const string InvalidDepreciationPeriod = "InvalidDepreciationPeriod";
        public const string InvalidEmail = "InvalidEmail";
        public const string InvalidFieldType = "InvalidFieldType";
        public const string InvalidFileId = "InvalidFileId";
        public const string InvalidFileName = "InvalidFileName";
        public const string InvalidFilter = "InvalidFilter";
        public const string InvalidGetFiles = "InvalidGetFiles";
        public const string InvalidImpactId = "InvalidImpactId";
        public const string InvalidItemId = "InvalidItemId";
        public const string InvalidItemList = "InvalidItemList";
        public const string InvalidItemType = "InvalidItemType";
        public const string InvalidModelId = "InvalidModelId";
        public const string InvalidNewSpecialistId = "InvalidNewSpecialistId";
        public const string InvalidPrivacy = "InvalidPrivacy";
        public const string InvalidProjectId = "InvalidProjectId";
        public const string InvalidRegisterType = "InvalidRegisterType";
        public const string InvalidRelatedItemId = "InvalidRelatedItemId";
        public const string InvalidRelatedItemType = "InvalidRelatedItemType";
        public const string InvalidRelationCauseId = "InvalidRelationCauseId";
        public const string InvalidRelationTypeId = "InvalidRelationTypeId";
        public const string InvalidSearchMethod = "InvalidSearchMethod";
        public const string InvalidSearchType = "InvalidSearchType";
        public const string InvalidSpecialistId = "InvalidSpecialistId";
        public const string InvalidStateId = "InvalidStateId";
        public const string InvalidSupportType = "InvalidSupportType";
        public const string InvalidTaskId = "InvalidTaskId";
        public const string InvalidTemplateId = "InvalidTemplateId";
        public const string InvalidType = "InvalidType";
        public const string InvalidTypesList = "InvalidTypesList";
        public const string InvalidUploadType = "InvalidUploadType";
        public const string InvalidUrgencyId = "InvalidUrgencyId";
        public const string InvalidUserId = "InvalidUserId";
        public const string InvalidCiId = "InvalidCiId";
        public const string InvalidCauseId = "InvalidCauseId";
        /// <summary>
        /// Unlike the other Invalid keys around it, this text inserts ValueFor before the field
        /// name. The missing case for the same field uses IsReverseIsRequired.
        /// </summary>
        public const string InvalidValueForIsReverse = "InvalidValueForIsReverse";
        public const string InvalidProjectsList = "InvalidProjectsList";
        public const string InvalidTempItemId = "InvalidTempItemId";
        #endregion

        #region Forbidden keys
        /// <summary>
        /// The only key in its region. Like every other member, it is a plain string and carries no
        /// status code or exception type of its own.
        /// </summary>
        public const string CanNotDeleteFileAdditionalFields = "CanNotDeleteFileAdditionalFields";
        #endregion

        #region Validations
        /// <summary>
        /// Keys for requests whose arguments fail a check. Most end in NeedsSomeArguments, but the
        /// region also holds a required-interface key and a state key.
        /// </summary>
        public const string CriteriaNeedsSomeArguments = "CriteriaNeedsSomeArguments";
        /// <summary>
        /// ForIntegration leads here but trails in GuIdIsRequiredForIntegration, so a text search
        /// written in one word order will not find the other.
        /// </summary>
        public const string ForIntegrationInterfaceIdIsRequired = "ForIntegrationInterfaceIdIsRequired";
        public const string ListAnswerNeedsSomeArguments = "ListAnswerNeedsSomeArguments";
        public const string NeedsSomeArgumentsModelProjectItemType = "NeedsSomeArgumentsModelProjectItemType";
        public const string ProjectsListNeedsSomeArguments = "ProjectsListNeedsSomeArguments";
        public const string RequestNeedsSomeArguments = "RequestNeedsSomeArguments";
        public const string TypesListNeedsSomeArguments = "TypesListNeedsSomeArguments";
        /// <summary>
        /// The value is StateBetweenCategoryAndCiDoesNotExist, much longer than the identifier
        /// StateNotExist. A search for the text will not find the identifier, and a search for the
        /// identifier will not find the text.
        /// </summary>
        public const string StateNotExist = "StateBetweenCategoryAndCiDoesNotExist";
        #endregion

        #region WithoutPermission
        /// <summary>
        /// The identifier and value differ here too: the emitted text is
        /// DoNotHavePermissionForThisAction.
        /// </summary>
        public const string WithoutPermission = "DoNotHavePermissionForThisAction";
        #endregion

        #region Exceptions
        /// <summary>
        /// Keys for failed operations, each value starting with Failure followed by the operation.
        /// The constants are not in strict alphabetical order, which is harmless because callers
        /// refer to a constant by its identifier, not its position.
        /// </summary>
        public const string FailureActiveCi = "FailureActiveCi";
        public const string FailureAddArticle = "FailureAddArticle";
        public const string FailureAddCi = "FailureAddCi";
        public const string FailureAddCompany = "FailureAddCompany";
        public const string FailureAddComponent = "FailureAddComponent";
        public const string FailureAddEffort = "FailureAddEffort";
        public const string FailureAddEvent = "FailureAddEvent";
        public const string FailureAddFile = "FailureAddFile";
        public const string FailureAddItem = "FailureAddItem";
        public const string FailureAddNote = "FailureAddNote";
        public const string FailureAddRelatedItem = "FailureAddRelatedItem";
        public const string FailureAddRelation = "FailureAddRelation";
        public const string FailureAddRisk = "FailureAddRisk";
        public const string FailureAddTask = "FailureAddTask";
        public const string FailureAddTemplate = "FailureAddTemplate";
        public const string FailureAddUser = "FailureAddUser";
        public const string FailureAssociateFolder = "FailureAssociateFolder";
        public const string FailureAddVote = "FailureAddVote";
        public const string FailureAssociateUser = "FailureAssociateUser";
        public const string FailureCloneCi = "FailureCloneCi";
        public const string FailureCompareBaseLine = "FailureCompareBaseLine";
        public const string FailureConvertItem = "FailureConvertItem";
        public const string FailureCreateToken = "FailureCreateToken";
        public const string FailureDeleteAlert = "FailureDeleteAlert";
        public const string FailureDeleteArticle = "FailureDeleteArticle";
        public const string FailureDeleteCi = "FailureDeleteCi";
        public const string FailureDeleteComponent = "FailureDeleteComponent";
        public const string FailureDeleteEvent = "FailureDeleteEvent";
        public const string FailureDeleteFile = "FailureDeleteFile";
        public const string FailureDeleteItem = "FailureDeleteItem";
        public const string FailureDeleteRelatedArticle = "FailureDeleteRelatedArticle";
        public const string FailureDeleteRelatedCi = "FailureDeleteRelatedCi";
        public const string FailureDeleteRelatedItem = "FailureDeleteRelatedItem";
        public const string FailureDeleteTask = "FailureDeleteTask";
        public const string FailureDeleteTemplate = "FailureDeleteTemplate";
        public const string FailureDeleteTemporary = "FailureDeleteTemporary";
        public const string FailureDisassociateFolder = "FailureDisassociateFolder";
        public const string FailureDisassociateUser = "FailureDisassociateUser";
        public const string FailureDownloadFile = "FailureDownloadFile";
        public const string FailureDownloadTempFile = "FailureDownloadTempFile";
        public const string FailureExportDocument = "FailureExportDocument";
        public const string FailureExportExcel = "FailureExportExcel";
        public const string FailureEvaluateRisk = "FailureEvaluateRisk";
        public const string FailureGanttList = "FailureGanttList";
        public const string FailureGanttListByState = "FailureGanttListByState";
        public const string FailureGanttSearchList = "FailureGanttSearchList";
        public const string FailureGanttStateList = "FailureGanttStateList";
        public const string FailureGanttTaskDependency = "FailureGanttTaskDependency";
        public const string FailureGetActiveNews = "FailureGetActiveNews";
        public const string FailureGetActiveTask = "FailureGetActiveTask";
        public const string FailureGetAdditionalFields = "FailureGetAdditionalFields";
        public const string FailureGetAdminUrl = "FailureGetAdminUrl";
        public const string FailureGetAlerts = "FailureGetAlerts";
        public const string FailureGetArticles = "FailureGetArticles";
        public const string FailureGetAsmsSetting = "FailureGetAsmsSetting";
        public const string FailureGetAssociatedFolders = "FailureGetAssociatedFolders";
        public const string FailureGetAssociateUsers = "FailureGetAssociateUsers";
        public const string FailureGetBrand = "FailureGetBrand";
        public const string FailureGetCatalog = "FailureGetCatalog";
        public const string FailureGetCausesOfRelation = "FailureGetCausesOfRelation";
        /// <summary>
        /// FailureGetCausesOfRelation and FailureGetCausesRelation are two different strings. A
        /// caller using one produces a key that never equals the other.
        /// </summary>
        public const string FailureGetCausesRelation = "FailureGetCausesRelation";
        public const string FailureGetCategoriesByService = "FailureGetCategoriesByService";
        public const string FailureGetCategoryByItemType = "FailureGetCategoryByItemType";
        public const string FailureGetChangeFSC = "FailureGetChangeFSC";
        public const string FailureGetChangeFSCByUser = "FailureGetChangeFSCByUser";
        public const string FailureGetCisByResponsible = "FailureGetCisByResponsible";
        public const string FailureGetCiRelationType = "FailureGetCiRelationType";
        public const string FailureGetCis = "FailureGetCis";
        public const string FailureGetClients = "FailureGetClients";
        public const string FailureGetColumns = "FailureGetColumns";
        public const string FailureGetCompanies = "FailureGetCompanies";
        public const string FailureGetComponents = "FailureGetComponents";
        public const string FailureGetCostCenters = "FailureGetCostCenters";
        public const string FailureGetCostModels = "FailureGetCostModels";
        public const string FailureGetCountSimilar = "FailureGetCountSimilar";
        public const string FailureGetData = "FailureGetData";
        public const string FailureGetDepreciation = "FailureGetDepreciation";
        public const string FailureGetDescription = "FailureGetDescription";
        public const string FailureGetDetail = "FailureGetDetail";
        public const string FailureGetDetailByUserName = "FailureGetDetailByUserName";
        public const string FailureGetEvents = "FailureGetEvents";
        public const string FailureGetFields = "FailureGetFields";
        public const string FailureGetFieldsList = "FailureGetFieldsList";
        public const string FailureGetFiles = "FailureGetFiles";
        public const string FailureGetFolders = "FailureGetFolders";
        public const string FailureGetFromImpactAndUrgency = "FailureGetFromImpactAndUrgency";
        /// <summary>
        /// Casing is part of the value: this key ends in upper-case URL, while FailureGetAdminUrl
        /// ends in Url. An ordinal, case-sensitive comparison treats the two endings as different
        /// text.
        /// </summary>
        public const string FailureGetGraphURL = "FailureGetGraphURL";
        public const string FailureGetGroups = "FailureGetGroups";
        public const string FailureGetGroupsByProfile = "FailureGetGroupsByProfile";
        public const string FailureGetGroupsByState = "FailureGetGroupsByState";
        public const string FailureGetHierarchy = "FailureGetHierarchy";
        public const string FailureGetHistory = "FailureGetHistory";
        public const string FailureGetImage = "FailureGetImage";
        public const string FailureGetImpact = "FailureGetImpact";
        public const string FailureGetInitialReasons = "FailureGetInitialReasons";
        public const string FailureGetInterfaceField = "FailureGetInterfaceField";
        public const string FailureGetInterfacesMajorProblem = "FailureGetInterfacesMajorProblem";
        public const string FailureGetItemFromEvent = "FailureGetItemFromEvent";
        public const string FailureGetItemsCountBanner = "FailureGetItemsCountBanner";
        public const string FailureGetItemFromAnotherItem = "FailureGetItemFromAnotherItem";
        public const string FailureGetItems = "FailureGetItems";
        public const string FailureGetItemsByBoard = "FailureGetItemsByBoard";
        public const string FailureGetItemsByClient = "FailureGetItemsByClient";
        public const string FailureGetItemFromTemplate = "FailureGetItemFromTemplate";
        public const string FailureGetItemsByGrouping = "FailureGetItemsByGrouping";
        public const string FailureGetItemsByGroupingCount = "FailureGetItemsByGroupingCount";
        public const string FailureGetItemsCount = "FailureGetItemsCount";
        public const string FailureGetItemTypeToRelated = "FailureGetItemTypeToRelated";
        public const string FailureGetLicensesTypes = "FailureGetLicensesTypes";
        public const string FailureGetList = "FailureGetList";
        public const string FailureGetLookupValues = "FailureGetLookupValues";
        public const string FailureGetMailTemplateObject = "FailureGetMailTemplateObject";
        public const string FailureGetMailTemplates = "FailureGetMailTemplates";
        public const string FailureGetModelByCategory = "FailureGetModelByCategory";
        public const string FailureGetModels = "FailureGetModels";
        public const string FailureGetObject = "FailureGetObject";
        public const string FailureGetOperators = "FailureGetOperators";
        public const string FailureGetOA = "FailureGetOA";
        public const string FailureGetOla = "FailureGetOla";
        public const string FailureGetPcBrowser = "FailureGetPcBrowser";
        public const string FailureGetPendingVote = "FailureGetPendingVote";
        public const string FailureGetPermissions = "FailureGetPermissions";
        public const string FailureGetPreviousVotingProcess = "FailureGetPreviousVotingProcess";
        public const string FailureGetProfiles = "FailureGetProfiles";
        public const string FailureGetProgress = "FailureGetProgress";
        public const string FailureGetProviders = "FailureGetProviders";
        public const string FailureGetProjects = "FailureGetProjects";
        public const string FailureGetQR = "FailureGetQR";
        public const string FailureGetReasonsByState = "FailureGetReasonsByState";
        public const string FailureGetReassignmentReasons = "FailureGetReassignmentReasons";
        public const string FailureGetRelations = "FailureGetRelations";
        public const string FailureGetResponsible = "FailureGetResponsible";
        public const string FailureGetRisk = "FailureGetRisk";
        public const string FailureGetRiskAnswer = "FailureGetRiskAnswer";
        public const string FailureGetServers = "FailureGetServers";
        public const string FailureGetServeritys = "FailureGetServeritys";
        public const string FailureGetServices = "FailureGetServices";
        public const string FailureGetServicesByUser = "FailureGetServicesByUser";
        public const string FailureGetSettingValues = "FailureGetSettingValues";
        public const string FailureGetSimilarItems = "FailureGetSimilarItems";
        public const string FailureGetSla = "FailureGetSla";
        public const string FailureGetSlaRelation = "FailureGetSlaRelation";
        public const string FailureGetSpecialist = "FailureGetSpecialist";
        public const string FailureGetSpecialists = "FailureGetSpecialists";
        public const string FailureGetSpecialistsByProyect = "FailureGetSpecialistsByProyect";
        public const string FailureGetSpecialistReassignment = "FailureGetSpecialistReassignment";
        public const string FailureGetState = "FailureGetState";
        public const string FailureGetStates = "FailureGetStates";
        public const string FailureGetStatesByCategory = "FailureGetStatesByCategory";
        public const string FailureGetStatesByModel = "FailureGetStatesByModel";
        public const string FailureGetSurveys = "FailureGetSurveys";
        public const string FailureGetTagList = "FailureGetTagList";
        public const string FailureGetTask = "FailureGetTask";
        public const string FailureGetTasks = "FailureGetTasks";
        public const string FailureGetTemplateChat = "FailureGetTemplateChat";
        public const string FailureGetTemplateDetail = "FailureGetTemplateDetail";
        public const string FailureGetTemplates = "FailureGetTemplates";
        public const string FailureGetTimesSla = "FailureGetTimesSla";
        public const string FailureGetTopArticles = "FailureGetTopArticles";
        public const string FailureGetTypes = "FailureGetTypes";
        public const string FailureGetUc = "FailureGetUc";
        public const string FailureGetUsersByGroup = "FailureGetUsersByGroup";
        public const string FailureGetVersion = "FailureGetVersion";
        public const string FailureGetViews = "FailureGetViews";
        public const string FailureGetVotingProcess = "FailureGetVotingProcess";
        public const string FailureHasPendingTask = "FailureHasPendingTask";
        public const string FailureHasSurvey = "FailureHasSurvey";
        public const string FailureInactiveCi = "FailureInactiveCi";
        public const string FailureItemsQuickManagement = "FailureItemsQuickManagement";
        public const string FailureMetrics = "FailureMetrics";
        public const string FailureReadingRequestData = "FailureReadingRequestData";
        public const string FailureReassigmentItem = "FailureReassigmentItem";
        public const string FailureOpenArticle = "FailureOpenArticle";
        public const string FailureOpenCi = "FailureOpenCi";
        public const string FailureOpenEvent = "FailureOpenEvent";
        public const string FailureOpenItem = "FailureOpenItem";
        public const string FailureReAsignResponsible = "FailureReAsignResponsible";
        public const string FailureRecoveryPassword = "FailureRecoveryPassword";
        public const string FailureReplaceText = "FailureReplaceText";
        public const string FailureRestoreBaseLine = "FailureRestoreBaseLine";
        public const string FailureSearchSupport = "FailureSearchSupport";
        public const string FailureSearchArticle = "FailureSearchArticle";
        public const string FailureSearchCi = "FailureSearchCi";
        public const string FailureSearchInColumn = "FailureSearchInColumn";
        public const string FailureSearchItemsToRelation = "FailureSearchItemsToRelation";
        public const string FailureSearchQuickManagement = "FailureSearchQuickManagement";
        public const string FailureSearchService = "FailureSearchService";
        public const string FailureSearchUsers = "FailureSearchUsers";
        public const string FailureSendMail = "FailureSendMail";
        public const string FailureUpdateAlert = "FailureUpdateAlert";
        public const string FailureUpdateArticle = "FailureUpdateArticle";
        public const string FailureUpdateCi = "FailureUpdateCi";
        public const string FailureUpdateCompany = "FailureUpdateCompany";
        public const string FailureUpdateComponent = "FailureUpdateComponent";
        public const string FailureUpdateEvent = "FailureUpdateEvent";
        public const string FailureUpdateItem = "FailureUpdateItem";
        public const string FailureUpdatePassword = "FailureUpdatePassword";
        public const string FailureUpdateTask = "FailureUpdateTask";
        public const string FailureUpdateTemplate = "FailureUpdateTemplate";
        public const string FailureUpdateUser = "FailureUpdateUser";
        public const string FailureValidateActiveTask = "FailureValidateActiveTask";
        /// <summary>
        /// FailureLogin and FailureLogout sit after the update keys rather than in alphabetical
        /// position. Adding a key anywhere leaves existing callers unaffected as long as the
        /// identifier is new. The compiler rejects a duplicate member name but not a duplicate
        /// value, and two constants with the same text would be indistinguishable to any string
        /// comparison.
        /// </summary>
        public const string FailureLogin = "FailureLogin";
        public const string FailureLogout = "FailureLogout";
        #endregion
    }
}
