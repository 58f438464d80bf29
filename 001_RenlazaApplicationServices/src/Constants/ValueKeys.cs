using System;

namespace Renlaza.Application.Services.Constants
{
    /// <summary>
    /// Class that contains the text keys to compare values
    /// </summary>
    public static class ValueKeys
    {
        /// <summary>
        /// Text value used to mark an error as a controlled one.
        /// </summary>
        public const string CONTROLLEDERROR = "ControlledError";

        /// <summary>
        /// URI Constant for the method
        /// </summary>
        public const string URIUSDK = "service";

        /// <summary>
        /// Relative API path segment joined with URIUSDK when calling the service.
        /// </summary>
        public const string VERSIONAPI = "api/v9";

        /// <summary>
        /// Annual String
        /// </summary>
        public const string Annual = "ANNUAL";

        /// <summary>
        /// String ascending order.
        /// </summary>
        public const string Asc = "ASC";

        /// <summary>
        /// type bool.
        /// </summary>
        public const string BoolType = "BOOL";

        /// <summary>
        /// Capacidad Changes
        /// </summary>
        public const string Changes = "CHANGES";

        /// <summary>
        /// ALLITEMS, OPENITEMS and CLOSEDITEMS form one filter set with values 2, 1 and 0.
        /// </summary>
        public const int ALLITEMS = 2;

        /// <summary>
        /// ALLNOTES, PUBLICNOTES and PRIVATENOTES form one filter set with values 2, 1 and 0.
        /// </summary>
        public const int ALLNOTES = 2;

        /// <summary>
        /// Approved vote value.
        /// </summary>
        public const int APPROVED = 1;

        /// <summary>
        /// Column of order by default.
        /// </summary>
        public const string ColumnOrderByDefault = "OpenedDate";
          
        /// <summary>
        /// Default column to order in ConfigurationItem
        /// </summary>
        public const string ColumnOrderByDefaultcI = "Name";

        /// <summary>
        /// Closed items filter value; it equals PRIVATE and PRIVATENOTES numerically, so these must
        /// not be mixed across filters.
        /// </summary>
        public const int CLOSEDITEMS = 0;

        /// <summary>
        /// Default string.
        /// </summary>
        public const string Default = "Default";

        /// <summary>
        /// Column by default in order.
        /// </summary>
        public const string DefaultColumnOrder = "IdByProject";

        /// <summary>
        /// default value = 'ESP'
        /// </summary>
        public const string DefaultLanguage = "ESP";

        /// <summary>
        /// String descending order.
        /// </summary>
        public const string Desc = "DESC";

        /// <summary>
        /// Capacidad Events
        /// </summary>
        public const string Events = "EVENTS";

        /// <summary>
        /// Extension for excel file.
        /// </summary>
        public const string ExportExtExcel = ".xlsx";

        /// <summary>
        /// Favorite by user.
        /// </summary>
        public const string FavoriteByUser = "FAVORITEBYUSER";

        /// <summary>
        /// Type filter by company and user.
        /// </summary>
        public const string FilterCompanyAndUsers = "FilterCompanyAndUsers";

        /// <summary>
        /// Type filter by services.
        /// </summary>
        public const string FilterServices = "FilterServices";

        /// <summary>
        /// Value for the filter type.
        /// </summary>
        public const int DEFAULTVIEW = -6;

        /// <summary>
        /// Integer value for ascending order.
        /// </summary>
        public const string IntAsc = "0";

        /// <summary>
        /// type int.
        /// </summary>
        public const string IntType = "INT";

        /// <summary>
        /// Capacidad incidents
        /// </summary>
        public const string Incidents = "INCIDENTS";

        /// <summary>
        /// Integer value for descending order.
        /// </summary>
        public const string IntDesc = "1";

        /// <summary>
        /// Value for item list
        /// </summary>
        public const int ITEMLIST = 1;

        /// <summary>
        /// Value for item search which comes in in the catalog definition label
        /// </summary>
        public const int ITEMSEARCH = 2;
        /// <summary>
        /// Value for cause known error.
        /// </summary>
        public const int CAUSEKNOWNERROR = 33;
        /// <summary>
        /// Maximum number of items.
        /// </summary>
        public const int MAXITEMS = 20;

        /// <summary>
        /// Documents added as 'More Information' are sent to the specialist. 
        /// </summary>
        public const int MOREINFORMATION = 2;

        /// <summary>
        /// Last added by category.
        /// </summary>
        public const string LastAddedByCategory = "LASTADDEDBYCATEGORY";

        /// <summary>
        /// Last added by project.
        /// </summary>
        public const string LastAddedByProject = "LASTADDEDBYPROJECT";

        /// <summary>
        /// Last visited by user.
        /// </summary>
        public const string LastVisitedByUser = "LASTVISITEDBYUSER";

        /// <summary>
        /// Capacidad Maintenance
        /// </summary>
        public const string Maintenance = "MAINTENANCE";

        /// <summary>
        /// Constant Modification
        /// </summary>
        public const string Modification = "Modificacion";

        /// <summary>
        /// Monthly string.
        /// </summary>
        public const string Monthly = "MONTHLY";

        /// <summary>
        /// Articles most visited by category.
        /// </summary>
        public const string MostVisitedByCategory = "MOSTVISITEDBYCATEGORY";

        /// <summary>
        /// Articles most visited by project.
        /// </summary>
        public const string MostVisitedByProject = "MOSTVISITEDBYPROJECT";

        /// <summary>
        /// Articles most visited by user.
        /// </summary>
        public const string MostVisitedByUser = "MOSTVISITEDBYUSER";

        /// <summary>
        /// Articles most qualified by user.
        /// </summary>
        public const string MostQualifiedByUser = "MOSTQUALIFIEDBYUSER";

        /// <summary>
        /// Pairs with AnnualDepreciation, which is 1; monthly is 2.
        /// </summary>
        public const int MontlyDepreciation = 2;

        /// <summary>
        /// Pairs with APPROVED, which is 1; the same numbers as ResultVote.NoApproved and Approve.
        /// </summary>
        public const int NOAPPROVED = 0;
    
        /// <summary>
        /// Column by default in order.
        /// </summary>
        public const string OrderTypeByDefault = "DESC";

        /// <summary>
        /// Open items filter value.
        /// </summary>
        public const int OPENITEMS =  1;

        /// <summary>
        /// Value used for predecessor relations.
        /// </summary>
        public const int PREDECESSORS = 78;

        /// <summary>
        /// Value for private
        /// </summary>
        public const int PRIVATE = 0;

        /// <summary>
        /// Private notes filter value.
        /// </summary>
        public const int PRIVATENOTES = 0;

        /// <summary>
        /// Privacy private article.
        /// </summary>
        public const string PRIVATEARTICLES = "PRIVATE";

        /// <summary>
        /// Capacidad Problems
        /// </summary>
        public const string Problems = "PROBLEMS";

        /// <summary>
        /// Value for public
        /// </summary>
        public const int PUBLIC = 1;

        /// <summary>
        /// Public notes filter value.
        /// </summary>
        public const int PUBLICNOTES = 1;

        /// <summary>
        /// Privacy public article.
        /// </summary>
        public const string PUBLICARTICLES = "PUBLIC";

        /// <summary>
        /// Articles qualified by category.
        /// </summary>
        public const string QualifiedByCategory = "QUALIFIEDBYCATEGORY";

        /// <summary>
        /// Articles qualified by project.
        /// </summary>
        public const string QualifiedByProject = "QUALIFIEDBYPROJECT";

        /// <summary>
        /// Articles qualified by user.
        /// </summary>
        public const string QualifiedByUser = "QUALIFIEDBYUSER";

        /// <summary>
        /// Capacidad Release
        /// </summary>
        public const string Release = "RELEASE";

        /// <summary>
        /// Capacidad ServiceCalls
        /// </summary>
        public const string ServiceCalls = "SERVICECALLS";

        /// <summary>
        /// Capacidad Services
        /// </summary>
        public const string Services = "SERVICES";

        /// <summary>
        /// Capacidad Slas
        /// </summary>
        public const string Slas = "SLAS";

        /// <summary>
        /// Capacidad Solutions
        /// </summary>
        public const string Solutions = "SOLUTIONS";

        /// <summary>
        /// Capacidad Tasks
        /// </summary>
        public const string Tasks = "TASKS";

        /// <summary>
        /// type string.
        /// </summary>
        public const string StringType = "STRING";

        /// <summary>
        /// Time-type value for hours.
        /// </summary>
        public const int TIMETYPEHOURS = 1;

        /// <summary>
        /// Type true
        /// </summary>
        public const string True = "true";
        /// <summary>
        /// Annual depreciation value.
        /// </summary>
        public const int AnnualDepreciation = 1;
        /// <summary>
        /// Default value for project integration.
        /// </summary>
        public const int ProjectIntegrationDefault = 2;
    }
}
