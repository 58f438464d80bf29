namespace Renlaza.Rest.API.Services.Constants
{
    /// <summary>
    /// Contiene las keys utilizadas para los values de los parameters.
    /// </summary>
    public static class ValueKeys
    {
        /// <summary>
        /// Valor por defecto del orden
        /// </summary>
        public const string DefaultOrderType = "Desc";

        /// <summary>
        /// Valor por defecto de la columna order
        /// </summary>
        public const string DefaultColumOrder = "Id";

        /// <summary>
        /// Valor por defecto del tamaño de pagina
        /// </summary>
        public const int DefaultPageSize = 10;

        /// <summary>
        /// Repositorio por defecto
        /// </summary>
        public const string DefaultRepository = "Opened";

        /// <summary>
        /// Constante que representa el id del Parametro
        /// </summary>
        public const string Id = "id";

        /// <summary>
        /// Constante que representa el id del Campo Adicional
        /// </summary>
        public const string AdditionalFieldId = "additionalFieldId";

        /// <summary>
        /// Constante que representa el tipo de elemento
        /// </summary>
        public const string ItemType = "itemType";

        /// <summary>
        /// Valor del operador de depreciación anual
        /// </summary>
        public const int AnnualDepreciation = 1;

        /// <summary>
        /// Valor del operador de depreciación mensual
        /// </summary>
        public const int MontlyDepreciation = 2;

        /// <summary>
        /// Constante que representa el valor de la depreciación anual
        /// </summary>
        public const string Annual = "ANNUAL";

        /// <summary>
        /// Tipo de campo : Entero
        /// </summary>
        public const string IntType = "INT";

        /// <summary>
        /// Tipo de campo : Boolean
        /// </summary>
        public const string BoolType = "BOOL";

        /// <summary>
        /// Tipo de campo : String
        /// </summary>
        public const string StringType = "STRING";

        /// <summary>
        /// Llave de configuración de la consola para los campos de la interface.
        /// </summary>
        public const string DefaultConsoleForIntegration = "Administrator";

        /// <summary>
        /// Llave del repositorio por defecto al hacer la consulta.
        /// </summary>
        public const string DefaultRepositoryForIntegration = "Opened";

        /// <summary>
        /// KEy de le configuracion que identifica la llave del administrador.
        /// </summary>
        public const string SettingKeyAdmUrl = "AdministratorURL";

        /// <summary>
        /// Tipo del valor de la configuración de la llave del administrador.
        /// </summary>
        public const string SettingValueTypeKeyAdmUrl = "string";

        /// <summary>
        /// Cultura por defecto para el idioma de los campos.
        /// </summary>
        public const string DefaultLanguage = "ESP";

        /// <summary>
        /// Tipo de proyecto integración para Soporte a desarrollo
        /// </summary>
        public const int ProjectIntegrationDefault = 2;

        /// <summary>
        /// Propiedad que indica el tipo de carga
        /// </summary>
        public const string UploadType = "uploadType";

        /// <summary>
        /// Constante que representa la exportación mediante extensión xlsx 
        /// </summary>
        public const string ExportExtExcel = ".xlsx";

        /// <summary>
        /// Constante que representa la exportación mediante extensión ics 
        /// </summary>
        public const string ExportExtCalendar = ".ics";

        /// <summary>
        /// Constante que determina el nombre del tipo de proyecto servicedesk
        /// </summary>
        public const string SERVICEDESK = "SERVICEDESK";
    }
}
