using System;

namespace Renlaza.Application.Services.Constants
{
    /// <summary>
    /// Class with the fields key names.
    /// </summary>
    public static class FieldsKeys
    {
        /// <summary>
        /// Brand field key.
        /// </summary>
        public const string Brand = "BRAND";

        /// <summary>
        /// Building field key.
        /// </summary>
        public const string Building = "BUILDING";

        /// <summary>
        /// Building1 field key.
        /// </summary>
        public const string Building1 = "BUILDING1";

        /// <summary>
        /// City field key.
        /// </summary>
        public const string City = "CITY";

        /// <summary>
        /// Charges field key.
        /// </summary>
        public const string Charges = "CHARGES";

        /// <summary>
        /// Description field key.
        /// </summary>
        public const string Description = "Description";

        /// <summary>
        /// Company field key.
        /// </summary>
        public const string Company = "COMPANY";

        /// <summary>
        /// Company1 field key.
        /// </summary>
        public const string Company1 = "COMPANY1";

        /// <summary>
        /// Component type field key.
        /// </summary>
        public const string ComponentType = "COMPONENT_TYPE";

        /// <summary>
        /// Country field key.
        /// </summary>
        public const string Country = "COUNTRY";

        /// <summary>
        /// Department field key.
        /// </summary>
        public const string Department = "DEPARTMENT";

        /// <summary>
        /// Document type field key.
        /// </summary>
        public const string DocumentType = "DOCUMENTTYPE";

        /// <summary>
        /// Document type 1 field key.
        /// </summary>
        public const string DocumentType1 = "IDENTIFICATIONTYPE";

        /// <summary>
        /// Clave del campo de identificador de item para la gestión de archivos adjuntos.
        /// </summary>
        public const string FileItemId = "FileItemId";

        /// <summary>
        /// Clave del campo de tipo de item para la gestión de archivos adjuntos.
        /// </summary>
        public const string FileItemType = "FileItemType";

        /// <summary>
        /// Floor field key.
        /// </summary>
        public const string Floor = "FLOOR";

        /// <summary>
        /// Impact field key.
        /// </summary>
        public const string Impact = "IMPACT";

        /// <summary>
        /// Measure unit field key.
        /// </summary>
        public const string MeasureUnit = "MEASURE_UNIT";

        /// <summary>
        /// Model field key.
        /// </summary>
        public const string Model = "MODEL";

        /// <summary>
        /// Number of department field key.
        /// </summary>
        public const string NumberDep = "DEPARTAMENTNUMBER";

        /// <summary>
        /// Priority field key.
        /// </summary>
        public const string Priority = "PRIORITY";

        /// <summary>
        /// Registry type field key.
        /// </summary>
        public const string RegistryType = "REGISTRY_TYPE";

        /// <summary>
        /// When relation type
        /// </summary>
        public const string RelationType = "RELATION_TYPE";

        /// <summary>
        /// site field key.
        /// </summary>
        public const string Site = "SITE";

        /// <summary>
        /// Urgency field key.
        /// </summary>
        public const string Urgency = "URGENCY";

        #region Filtros

        /// <summary>
        /// Filtros closed
        /// </summary>
        public const string CLOSED = "Closed";

        /// <summary>
        /// Filters by project capacity.
        /// </summary>
        public const string FILTERBYPROJECT = "filterByProject";

        /// <summary>
        /// Filtros my groups
        /// </summary>
        public const string MYGROUPS = "MyGroups";

        /// <summary>
        /// Filtros next to end
        /// </summary>
        public const string NEXTTOEND = "NextToEnd";

        /// <summary>
        /// Filtros see all
        /// </summary>
        public const string SEEALL = "SeeAll";

        /// <summary>
        /// Filtros tickets assigned
        /// </summary>
        public const string TICKETSASSIGNED = "TicketsAssigned";

        #endregion


        /// <summary>
        /// Action to ask if an item is active.
        /// </summary>
        public const string Active = "active";
        /// <summary>
        /// Key for application value.
        /// </summary>
        public const string Application = "application";

        /// <summary>
        /// Category id field key.
        /// </summary>
        public const string CategoryId = "categoryId";

        /// <summary>
        /// Ci id field key.
        /// </summary>
        public const string CiId = "ciId";

        /// <summary>
        /// Client id field key.
        /// </summary>
        public const string ClientId = "clientId";

        /// <summary>
        /// Company id field key.
        /// </summary>
        public const string CompanyId = "companyId";

        /// <summary>
        /// console field key.
        /// </summary>
        public const string Console = "console";

        /// <summary>
        /// console key for get consoleType in FillTypeinfo
        /// </summary>
        public const string ConsoleType = "ConsoleType";

        /// <summary>
        /// CostCenter Type field key.
        /// </summary>
        public const string CostCenterType = "costCenterType";

        /// <summary>
        /// CostModel to calculate costs in cis
        /// </summary>
        public const string CostModel = "costModel";

        /// <summary>
        /// filter field key.
        /// </summary>
        public const string Filter = "filter";

        /// <summary>
        /// group id field key.
        /// </summary>
        public const string GroupId = "groupId";

        /// <summary>
        /// Id field key.
        /// </summary>
        public const string Id = "id";

        /// <summary>
        /// is closed
        /// </summary>
        public const string IsClosed = "isClosed";

        /// <summary>
        /// Key for itemType on requests
        /// </summary>
        public const string ItemType = "itemType";

        /// <summary>
        /// Key para el lenguaje
        /// </summary>
        public const string Language = "Language";

        /// <summary>
        /// Key para el listado de  campo adicional
        /// </summary>
        public const string ListAdditionalField = "listAdditionalField";

        /// <summary>
        /// Key for OrderType on requests
        /// </summary>
        public const string OrderType = "orderType";

        /// <summary>
        /// privacy field key.
        /// </summary>
        public const string Privacy = "privacy";

        /// <summary>
        /// Project id field key.
        /// </summary>
        public const string ProjectId = "projectId";

        /// <summary>
        /// registerType field key.
        /// </summary>
        public const string RegisterType = "registerType";

        /// <summary>
        /// relatedItemType field key.
        /// </summary>
        public const string RelatedItemType = "relatedItemType";

        /// <summary>
        /// repository field key.
        /// </summary>
        public const string Repository = "repository";

        /// <summary>
        /// request field key.
        /// </summary>
        public const string Request = "request";

        /// <summary>
        /// service id field key.
        /// </summary>
        public const string ServiceId = "serviceId";

        /// <summary>
        /// Key to identify states
        /// </summary>
        public const string StateId = "stateId";


        /// <summary>
        /// Key to identify the status initial value
        /// </summary>
        public const string StatusInitialId = "StatusInitialId";

        /// <summary>
        /// Key the identify template id
        /// </summary>
        public const string TemplateId = "TemplateId";

        /// <summary>
        /// type field key.
        /// </summary>
        public const string Type = "type";

        /// <summary>
        /// User id field key.
        /// </summary>
        public const string UserId = "userId";

        /// <summary>
        /// Clave del campo del tipo de elemento que contiene el campo en el que abrio el form
        /// </summary>
        public const string ParentItemType = "ParentItemType";
    }
}
