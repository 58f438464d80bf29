using System;

namespace Renlaza.Application.Services.Constants
{
    /// <summary>
    /// Class to manage error keys.
    /// </summary>
    public static class ErrorKey
    {
        /// <summary>
        /// When wrong additionalField
        /// </summary>
        public const string InvalidAdditionalFieldId = "InvalidAdditionalFieldId";

        /// <summary>
        /// When wrong alert id sent.
        /// </summary>
        public const string InvalidAlertId = "InvalidAlertId";

        /// <summary>
        /// When wrong board.
        /// </summary>
        public const string InvalidBoard = "InvalidBoard";

        /// <summary>
        /// When wrong category id
        /// </summary>
        public const string InvalidCategoryId = "InvalidCategoryId";

        /// <summary>
        /// when wrong ciId
        /// </summary>
        public const string InvalidCiId = "InvalidCiId";

        /// <summary>
        /// When wrong company id
        /// </summary>
        public const string InvalidCompanyId = "InvalidCompanyId";

        /// <summary>
        /// When wrong compareId
        /// </summary>
        public const string InvalidCompareId = "InvalidCompareId";

        /// <summary>
        /// when wrong Console
        /// </summary>
        public const string InvalidConsole = "InvalidConsole";

        /// <summary>
        /// When wrong correct actions
        /// </summary>
        public const string InvalidCorrectActions = "InvalidCorrectActions";

        /// <summary>
        /// When depreciation period is incorrect.
        /// </summary>
        public const string InvalidDepreciationPeriod = "InvalidDepreciationPeriod";

        /// <summary>
        /// when wrong Description catalog
        /// </summary>
        public const string InvalidDescriptionCatalog = "InvalidDescriptionCatalog";

        /// <summary>
        /// when wrong String length
        /// </summary>
        public const string InvalidDescriptionLength = "InvalidDescriptionLength";

        /// <summary>
        /// When wrong effort value
        /// </summary>
        public const string InvalidEffortValue = "InvalidEffortValue";

        /// <summary>
        /// when wrong end date
        /// </summary>
        public const string InvalidEndDate = "InvalidFinalDate";

        /// <summary>
        /// When wrong event Id
        /// </summary>
        public const string InvalidEventId = "InvalidEventId";

        /// <summary>
        /// When wrong fieldType
        /// </summary>
        public const string InvalidFieldType = "InvalidFieldType";

        /// <summary>
        /// when not valid fileType
        /// </summary>
        public const string InvalidFileType = "InvalidFileType";

        /// <summary>
        /// When invalid filter.
        /// </summary>
        public const string InvalidFilter = "InvalidFilter";

        /// <summary>
        /// When wrong follow up actions
        /// </summary>
        public const string InvalidFollowUpActions = "InvalidFollowUpActions";

        /// <summary>
        /// When wrong incorrect actions
        /// </summary>
        public const string InvalidIncorrectActions = "InvalidIncorrectActions";

        /// <summary>
        /// When wrong itemId
        /// </summary>
        public const string InvalidItemId = "InvalidItemId";

        /// <summary>
        /// When wrong itemType
        /// </summary>
        public const string InvalidItemType = "InvalidItemType";

        /// <summary>
        /// When wrong itemType for search
        /// </summary>
        public const string InvalidItemTypeForSearch = "InvalidItemTypeForSearch";

        /// <summary>
        /// When wrong language
        /// </summary>
        public const string InvalidLanguage = "InvalidLanguage";

        /// <summary>
        /// When wrong modelId
        /// </summary>
        public const string InvalidModelId = "InvalidModelId";

        /// <summary>
        /// When wrong parentId
        /// </summary>
        public const string InvalidParentId = "InvalidParentId";

        /// <summary>
        /// When wrong project id
        /// </summary>
        public const string InvalidProjectId = "InvalidProjectId";

        /// <summary>
        /// When wrong recomendations
        /// </summary>
        public const string InvalidRecomendations = "InvalidRecomendations";

        /// <summary>
        /// When wrong relatedItemType
        /// </summary>
        public const string InvalidRelatedItemType = "InvalidRelatedItemType";

        /// <summary>
        /// When wrong relations
        /// </summary>
        public const string InvalidRelations = "InvalidRelations";

        /// <summary>
        /// When wrong relationType
        /// </summary>
        public const string InvalidRelationType = "InvalidRelationType";

        /// <summary>
        /// When wrong relation type id
        /// </summary>
        public const string InvalidRelationTypeId = "InvalidRelationTypeId";

        /// <summary>
        /// When wrong search
        /// </summary>
        public const string InvalidSearchMethod = "InvalidSearchMethod";

        /// <summary>
        /// When wrong type.
        /// </summary>
        public const string InvalidSearchType = "InvalidSearchType";

        /// <summary>
        /// When wrong template.
        /// </summary>
        public const string InvalidTemplateId = "InvalidTemplateId";

        /// <summary>
        /// When wrong Type
        /// </summary>
        public const string InvalidType = "InvalidType";

        /// <summary>
        /// When wrong upload
        /// </summary>
        public const string InvalidUploadType = "InvalidUploadType";

        /// <summary>
        /// when wrong maxFileSize
        /// </summary>
        public const string InvalidValueMaxFileSize = "InvalidValueMaxFileSize";

        /// <summary>
        /// when wrong number
        /// </summary>
        public const string InvalidValueType = "InvalidValueType";

        /// <summary>
        /// Validation when catalog character limit exceed the limit.
        /// </summary>
        public const string CharacterLimit = "CharacterExceedLimit";

        /// <summary>
        /// when no exist the ciId
        /// </summary>
        public const string CiIdNotFound = "CiIdNotFound";

        /// <summary>
        /// When does not exist company id
        /// </summary>
        public const string CompanyIdNotExist = "CompanyIdNotExist";

        /// <summary>
        /// When data not found
        /// </summary>
        public const string DataNotFound = "DataNotFound";

        /// <summary>
        /// When does not exist directory to save file.
        /// </summary>
        public const string DirectoryDoesNotExist = "DirectoryDoesNotExist";

        /// <summary>
        /// When file to download does not exist.
        /// </summary>
        public const string FileDoesNotExist = "FileDoesNotExist";

        /// <summary>
        /// When Size of file is too big to upload.
        /// </summary>
        public const string FileTooBig = "FileTooBig";

        /// <summary>
        /// When id is required.
        /// </summary>
        public const string IdIsRequired = "IdIsRequired";

        /// <summary>
        /// When the item is blocked
        /// </summary>
        public const string ItemBlocked = "ItemBlocked";

        /// <summary>
        /// when no exist the item
        /// </summary>
        public const string ItemIdNotExist = "ItemIdNotExist";

        /// <summary>
        /// The constant name and its string value differ; clients see the string value.
        /// </summary>
        public const string NoDataBrand = "NoDataForTheBrandByDefault";

        /// <summary>
        /// Error por tareas pendientes para revision en el cierre del caso
        /// </summary>
        public const string PendingTasks = "PendingTasks";

        /// <summary>
        /// When is required arguments for request.
        /// </summary>
        public const string RequestNeedsSomeArguments = "RequestNeedsSomeArguments";

        /// <summary>
        /// When no exist the service id
        /// </summary>
        public const string ServiceIdNotExist = "ServiceIdNotExist";

        /// <summary>
        /// when not exist the taskId
        /// </summary>
        public const string TaskIdNotFound = "TaskIdNotFound";

        /// <summary>
        /// when there are no status for the model
        /// </summary>
        public const string ThereAreNoStatusForTheModel = "ThereAreNoStatusForTheModel";

        /// <summary>
        /// when is unable to upload to afs
        /// </summary>
        public const string UnableToUploadToAFS = "UnableToUploadToAFS";

        /// <summary>
        /// Distinct from WithoutPermission, whose value is a different string, so the two keys are
        /// not interchangeable.
        /// </summary>
        public const string UserDontHavePermission = "UserDontHavePermission";

        /// <summary>
        /// When Don't found username
        /// </summary>
        public const string UserNameDidNotFound = "UserNameDidNotFound";

        /// <summary>
        /// When userId is required
        /// </summary>
        public const string UserIdIsRequired = "UserIdIsRequired";

        /// <summary>
        /// When does not exist userBy
        /// </summary>
        public const string UserIdNotExist = "UserIdNotExist";

        /// <summary>
        /// Error de permiso desde las acciones del modelo
        /// </summary>
        public const string WithoutPermission = "DoNotHavePermissionForThisAction";
    }
}
