// Stand-in for the maker's Renlaza.ASMS.Entities types that the project names (skeleton; members in the files beside).
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    // Names of one thing share its value and stand beside it, the enum kept in value order: where
    // names share a value, Enum.ToString gives the one a binary search over this order meets.
    public enum RenlazaType
    {
        SCHEDULE = Task,
        Task = 1,
        Problem = 2,
        Incident = 3,
        Change = 4,
        ServiceOrder = 5,
        Release = 6,
        ScheduleActivity = 7,
        ConfigurationItem = 8,
        KnownError = 9,
        KnowlegeBase = 10,
        PQR = 11,
        Request = 12,
        Cases = 13,
        Survey = 14,
        PROBLEM = 15,
        INCIDENT = 16,
        CHANGE = 17,
        AreasOrganizacionales = 18,
        Provider = 19,
        Equipment = 20,
        LoadBalancer = 21,
        LoadBalancerPool = 22,
        CatalogItem = 23,
        AssetItem = 24,
        Contract = 25,
        Customer = 26,
        Ans = 27,
        Service = 28,
        ProblemManagment = 29,
        ChangeManagment = 30,
        ReleaseManagment = 31,
        ServiceRequest = 32,
        Case = 33,
        Solution = 34,
        KnowledgeBase = Article,
        KnowledgeBaseArticle = Article,
        Article = 35,
        Project = 38,
        Invoice = 39,
        Product = 40,
        Folder = 41,
        AfterHourAction = Folder,
        ServiceCall = 43,
        GraphNotificationRule = 44,
        GraphNotification = 45,
        EventSchedule = 46,
        User = 47,
        Configuration = 48,
        Company = 49,
        Contact = 50,
        Client = 51,
        Group = 52,
        AssetCMDB = 53,
        Ci = 54,
        KnowledgeType = Ci,
        CierreMultiple = Ci,
        CI = Ci,
        GenericList = 55,
        CINoType = 60,
        SimpleAssetType = 61,
        CATEGORY = 63,
        CmdbCatalogCI = 64,
        License = 65,
        Warranty = 66,
        CatalogService = 67,
        Void = 68,
        Package = 69,
        Accessory = 70,
        MaintenancePlan = 71,
        Purchase = 72,
        Supplier = 73,
        Assignment = 74,
        Process = 75,
        ProcessTask = 76,
        Ci_Baseline = 77,
        ChangeRequest = 78,
        ChangeManagement = 79,
        ReleaseMng = 80,
        WorkOrder = 81,
        TravelRequest = 82,
        Model = 84,
        ConfigurationItemModel = 85,
        ThemesPortal = 86,
        Changes = 87,
        Releases = 88,
        Asset = 89,
        Software = 90,
        Requirement = 91,
        Problema = 92,
        ServiceSLM = 93,
        PCConfiguration = 94,
        EventType = 95,
        Maintenance = 96,
        Issue = 97,
        Laboratory = 98,
        HomogeneousLicense = 99,
        Category = 100,
        Unit = 101,
        UserAgent = 102,
        Control = 103,
        Work_Team = 104,
        Technician = 105,
        Problem_Request = 106,
        Change_Request = 107,
        Help_Desk_Request = 108,
        Procedure = 109,
        Events = Event,
        Event = 110,
        Alert = 111,
        Workorder = 112,
        PlantillaIncidente = 113,
        PlantillaRequerimiento = 114,
        Knowledge = 116,
        Activity = 117,
        MasterAgreement = 118,
        Shift = 119,
        KnowledgeBaseSolution = 120,
        Articles = 121,
        BaseTemplate = 122,
        ServiceDesk = 123,
        ServiceCaseFlow = 124,
        ServiceManagement = 125,
        CMDB = 127,
    }

    public enum RenlazaConsoleType
    {
        SPECIALIST = 1,
        Administration = Administrator,
        Service = 3,
        Control = 4,
        Specialist = SPECIALIST,
        B2B = 6,
        UserConsole = 7,
        Customer = 8,
        ITSM = 9,
        Task = 10,
        NewService = 11,
        Schedule = 12,
        ServiceCatalog = 13,
        Administrator = 14,
        Admin = Administrator,
        Agent = ITSM,
        Client = Customer,
        End = 18,
        Api = 19,
        Web = 20,
        ResolutionApp = 21,
        Simple = 22,
        User = 23,
        Management = Administrator,
        AgenteReducido = Schedule,
        AgenteWeb = NewService,
        USDK = UserConsole,
        End_user = Customer,
        Cmdb = 29,
        Modern = Customer,
    }

    public enum RepositoryType
    {
        USDKDB = 1,
        Cases = 2,
        ServiceDesk = 3,
        Item = 4,
        Report = 5,
        Reminder = 6,
        Statistics = 7,
        Request = 8,
        Case = 9,
        Main = 10,
        LiveModelItems = 11,
        Current = 12,
        Service = 13,
        Production = 14,
        Cmdb = 15,
        Project = 16,
        ServiceOrChildDescription = 17,
        Task = 18,
        All = 19,
        RenlazaCMDB = 20,
        RenlazaASMS = 21,
        Open = 22,
        Closed = 23,
        Config = 24,
        Opened = 25,
        KnowledgeBaseArticle = 26,
    }

    public partial class PageInfo
    {
    }

    public partial class ApprovalDetailInfo
    {
    }

    public partial class ApprovalInfo
    {
    }

    public partial class BannerInfo
    {
    }

    public partial class BrandConsoleInfo
    {
    }

    public partial class CompanyInfo
    {
    }

    public partial class ContractInfo
    {
    }

    public partial class FieldDataInfo
    {
    }

    public partial class FieldInfo
    {
    }

    public partial class FieldValueInfo
    {
    }

    public partial class FileInfo
    {
    }

    public partial class HistoryInfo
    {
    }

    public partial class IntegrationInfo
    {
    }

    public partial class InterfaceDataInfo
    {
    }

    public partial class InterfaceInfo
    {
    }

    public partial class SearchField
    {
    }

    public partial class SearchOperator
    {
    }

    public partial class SearchValue
    {
    }

    public partial class StatusInfo
    {
    }

    public partial class TaskPredecessorInfo
    {
    }

    public partial class UserInfo
    {
    }

    // Kept in value order, names of one thing beside it (see RenlazaType).
    public enum FieldType
    {
        Moneda = 1,
        Date = 2,
        Time = 3,
        DateTime = 4,
        Url = 5,
        CheckBox = 6,
        Attachment = 7,
        LongText = 8,
        ShortText = 9,
        ExternalList = 10,
        GlobalList = 11,
        Integer = 12,
        Boolean = 13,
        Numeric = 14,
        Timelapse = 15,
        MoneyHour = 16,
        FilesAttach = 17,
        String = 18,
        MultiString = 19,
        ItemStatus = 20,
        Relationship = 21,
        AttachedFile = 22,
        Category = ListYesNo,
        ListYesNo = 23,
        AdditionalField = Catalog,
        Catalog = 24,
        ProcessRelation = 25,
        Project = ProcessRelation,
        Text = 26,
        Image = 27,
        File = 28,
        Note = 29,
        Money = 30,
        List = 31,
        TreeList = 32,
        Lookup = 33,
        Tree = 34,
        Combobox = LookupCatalog,
        LookupCatalog = 35,
        FieldCatalog = LookupCatalog,
        ComboBoxTree = TreeCatalog,
        TreeCatalog = 36,
        FieldCatalogCascade = TreeCatalog,
        FileUpload = 37,
        Int = 38,
        Relation = 39,
        CollectionOptions = 40,
        UpDown = 41,
        MultipleValue = 42,
        Number = 43,
        FileAttachment = 49,
        Map = 50,
    }

    public partial class RiskInfo
    {
    }

    public enum Board
    {
        Personal = 1,
        Specialist = 2,
        State = 3,
        View = 4,
        Category = 5,
    }

    public partial class BrandInfo
    {
    }

    public partial class CategoryTypeInfo
    {
    }

    public partial class ChatConfiguration
    {
    }

    public partial class CostCenterInfo
    {
    }

    public partial class FieldDataList
    {
    }

    public partial class FolderInfo
    {
    }

    public static partial class Generic
    {
    }

    public partial class GroupInfo
    {
    }

    public partial class LicenseDescription
    {
    }

    public partial class MailAttachmentInfo
    {
    }

    public partial class MailInfo
    {
    }

    public partial class MailTemplateInfo
    {
    }

    public partial class MatrixInfo
    {
    }

    public partial class ModelInfo
    {
    }

    public partial class ModelProfileInfo
    {
    }

    public partial class NewsInfo
    {
    }

    public partial class ProjectInfo
    {
    }

    public partial class RelationClassInfo
    {
    }

    public partial class RelationTypeInfo
    {
    }

    public partial class RiskAnswerInfo
    {
    }

    public enum RiskLevel
    {
        LOW = 1,
        MEDIUM = 2,
        HIGH = 3,
    }

    public partial class RiskQuestionInfo
    {
    }

    public partial class RoutingManualInfo
    {
    }

    public enum SortDirectionCode
    {
        Asc = 1,
        Desc = 2,
    }

    public partial class StatusReasonInfo
    {
    }

    public partial class TaskInfo
    {
    }

    public partial class TaskStatusInfo
    {
    }

    public partial class TimeDataInfo
    {
    }

    public partial class TimeInfo
    {
    }

    public enum GroupingProperty
    {
        AuthorId = 1,
        CiId = 2,
        CustomerId = 3,
        CompanyId = 4,
        StateId = 5,
        State = 6,
        Type = 7,
        Author = 8,
        Ci = 9,
        Client = 10,
        Company = 11,
    }

    public enum InterfaceType
    {
        FormB = 1,
        List = 2,
        ListView = 3,
    }

    public enum RelationTypes
    {
        KnowledgeBasePqrSolution = 1,
        KnowledgeBasePqr = 2,
        KnowledgeBaseTicketSolution = 3,
        KnowledgeBaseTicket = 4,
        KnowledgeBaseRequestSolution = 5,
        KnowledgeBaseRequest = 6,
        KnowledgeBaseIncidentSolution = 7,
        KnowledgeBaseIncident = 8,
    }

    public enum NoteType
    {
        AssignSecundaryGroup = 1,
        UnAssingSecundaryGroup = 2,
        FieldChanged = 3,
        AdditionalFieldChanged = 4,
        CommentarySolutionApprovalAcceptedStateChanged = 5,
        CommentarySolutionApprovalDeniedStateChanged = 6,
        CommentaryApprovalAcceptedStateChanged = 7,
        CommentaryApprovalDeniedStateChanged = 8,
        Note = 9,
        History = 10,
    }

    public enum PermissionsType
    {
        Incidents = 1,
        IncidentTasks = 2,
    }
}
