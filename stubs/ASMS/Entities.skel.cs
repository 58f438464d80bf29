// Stand-in for the maker's Renlaza.ASMS.Entities types that the project names (skeleton; members in the files beside).
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public enum RenlazaType
    {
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
        Article = 35,
        CI = 36,
        KnowledgeType = 37,
        Project = 38,
        Invoice = 39,
        Product = 40,
        Folder = 41,
        SCHEDULE = 42,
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
        GenericList = 55,
        RequestCase = 56,
        RequestType = 57,
        RequestWF = 58,
        RequestNoType = 59,
        CINoType = 60,
        SimpleAssetType = 61,
        KnowledgeBaseType = 62,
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
        Events = 83,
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
        Event = 110,
        Alert = 111,
        Workorder = 112,
        PlantillaIncidente = 113,
        PlantillaRequerimiento = 114,
        KnowledgeBase = 115,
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
        KnowledgeBaseArticle = 126,
    }

    public enum RenlazaConsoleType
    {
        SPECIALIST = 1,
        Administration = 2,
        Service = 3,
        Control = 4,
        Specialist = 5,
        B2B = 6,
        UserConsole = 7,
        Customer = 8,
        ITSM = 9,
        Task = 10,
        NewService = 11,
        Schedule = 12,
        ServiceCatalog = 13,
        Administrator = 14,
        Admin = 15,
        Agent = 16,
        Client = 17,
        End = 18,
        Api = 19,
        Web = 20,
        ResolutionApp = 21,
        Simple = 22,
        User = 23,
        Management = 24,
        AgenteReducido = 25,
        AgenteWeb = 26,
        USDK = 27,
        End_user = 28,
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

    public partial class DocumentInfo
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

    public partial class SlaRelationInfo
    {
    }

    public partial class RiskInfo
    {
    }
}
