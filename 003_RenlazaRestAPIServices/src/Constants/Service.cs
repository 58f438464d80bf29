namespace Renlaza.Rest.API.Services.Constants
{
    /// <summary>
    /// Clase que representa los servicios.
    /// </summary>
    public static class Service
    {
        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string AuthenticationREST = "AuthenticationREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string GroupREST = "GroupREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ServiceREST = "ServiceREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ItemRESTRelation = "ItemRESTRelation";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ItemRESTFunction = "ItemRESTFunction";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ItemRESTFile = "ItemRESTFile";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ItemRESTHistory = "ItemRESTHistory";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ItemRESTVoting = "ItemRESTVoting";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string TemplateREST = "TemplateREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ProjectREST = "ProjectREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string CategoryREST = "CategoryREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string StateREST = "StateREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string CiREST = "CiREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ComponentREST = "ComponentREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string BrandREST = "BrandREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string CatalogREST = "CatalogREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string SettingREST = "SettingREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string VersionREST = "VersionREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string FileREST = "FileREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string TaskREST = "TaskREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string UserREST = "UserREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ItemREST = "ItemREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string CompanyREST = "CompanyREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ViewREST = "ViewREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ArticleREST = "ArticleREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string RiskREST = "RiskREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string AdditionalFieldsREST = "AdditionalFieldsREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string MailREST = "MailREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string PriorityREST = "PriorityREST";

        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ModelREST = "ModelREST";

        /// <summary>
        /// Nombre del servicio Alert REST
        /// </summary>
        public const string AlertREST = "AlertREST";

        /// <summary>
        /// Nombre del servicio Event REST
        /// </summary>
        public const string EventREST = "EventREST";
    }
}
