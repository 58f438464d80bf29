namespace Renlaza.Application.Services.Utils
{
    public static class Generic
    {
        /// <summary>
        /// Selects which part of a tree to return: all nodes, children or parents.
        /// </summary>
        public enum DataTreeType
        {
            All = 0,
            Child = 1,
            Parent = 2,
            Flat = All,
            Tree = Child,
            Nested = All,
            Hierarchical = Child,
            Direct = Child,
            ChildrenCategory = Child,
            CategoryWithSerivicesAssociated = All,
        }

        /// <summary>
        /// Class to define if is expired an task
        /// </summary>
        public enum Expired
        {
            /// <summary>
            /// Without problems.
            /// </summary>
            OnProgress = 0,

            /// <summary>
            /// Item close to finish.
            /// </summary>
            AlmostExpired = 1,

            /// <summary>
            /// Item expired.
            /// </summary>
            Expired = 2,
        }

        /// <summary>
        /// Values are stored as numbers, so reordering members would change the meaning of saved
        /// data. Por and Pt are separate members with values 2 and 3.
        /// </summary>
        public enum Language
        {
            /// <summary>
            /// Constant for spanish 
            /// </summary>
            Esp = 0,
            /// <summary>
            /// Constant for english
            /// </summary>
            Ing = 1,
            /// <summary>
            /// Constant for portuguese
            /// </summary>
            Por = 2,
            /// <summary>
            /// Constant for portuguese flag 3
            /// </summary>
            Pt = 3,
        }

        /// <summary>
        /// Class to define the logical operator.
        /// </summary>
        public enum LogicOperator
        {
            /// <summary>
            /// And operator.
            /// </summary>
            And = 1,

            /// <summary>
            /// Or operator.
            /// </summary>
            Or = 2,
        }

        /// <summary>
        /// Kinds of element that can be related to an item; the numeric values are persisted, so
        /// members must keep their values.
        /// </summary>
        public enum RelatedType
        {
            Item = 0,
            Document = 1,
            Time = 2,
            Service = 3,
            Ci = 4,
            Article = 5,
            Activo = 6,
            User = 7,
            NoConcept = None,
            None = 9,
            Others = None,
            Undefined = None,
            Ticket = 12,
            Task = 13,
            MassiveCommentTask = 14,
            UserApplicant = User,
            TicketCI = 16,
            Request = 17,
            PostsBP = 18,
            LevelService = Ci,
            Contact = User,
        }

        /// <summary>
        /// Between the types of votes an specialist can give is if an item is approved or not or if he needs more information, those are a constant values
        /// </summary>
        public enum ResultVote
        {
            /// <summary>
            /// Item is not approved.
            /// </summary>
            NoApproved = 0,

            /// <summary>
            /// Item is approved.
            /// </summary>
            Approve = 1,

            /// <summary>
            /// Item needs more information.
            /// </summary>
            MoreInformation = 2
        }

        /// <summary>
        /// Class to define the search type value.
        /// </summary>
        public enum SearchType
        {
            /// <summary>
            /// Case
            /// </summary>
            Case = 1,
            /// <summary>
            /// Additional fields
            /// </summary>
            AdditionalFields = 2,
            /// <summary>
            /// Customer
            /// </summary>
            Customer = 3,
            /// <summary>
            /// Company
            /// </summary>
            Company = 4,
            /// <summary>
            /// CIs
            /// </summary>
            Ci = 5,
            /// <summary>
            /// Timer
            /// </summary>
            Timer = 6,
            /// <summary>
            /// Service
            /// </summary>
            Service = 7,
            /// <summary>
            /// Items
            /// </summary>
            Items = Timer,
            /// <summary>
            /// ItemsOnly
            /// </summary>
            ItemsOnly = Case,
            /// <summary>
            /// Operatives
            /// </summary>
            Operatives = 10,
            /// <summary>
            /// ProjectClient
            /// </summary>
            ProjectClient = AdditionalFields,
            /// <summary>
            /// OpenProjects
            /// </summary>
            OpenProjects = 12,
            /// <summary>
            /// ClosedProjects
            /// </summary>
            ClosedProjects = 13,
            /// <summary>
            /// OpenedClosedProjects
            /// </summary>
            OpenedClosedProjects = 14,
        }

        /// <summary>
        /// enum with the Tag types to detect which query do.
        /// </summary>
        public enum TagType
        {
            /// <summary>
            /// Search by Additional fields.
            /// </summary>
            AdditionalFields = 1,

            /// <summary>
            /// Search by cases.
            /// </summary>
            Case = 2,
            
            /// <summary>
            /// search by users.
            /// </summary>
            User = 3,
            /// <summary>
            /// HTML
            /// </summary>
            HTML = AdditionalFields,
            /// <summary>
            /// JSON
            /// </summary>
            JSON = Case,
        }

        /// <summary>
        /// Class to define the upload type value.
        /// </summary>
        public enum UploadType
        {
            /// <summary>
            /// Case
            /// </summary>
            Case = 0,
            /// <summary>
            /// Additional field
            /// </summary>
            AdditionalField = 1,
            /// <summary>
            /// Location
            /// </summary>
            Location = 2,
            /// <summary>
            /// Description
            /// </summary>
            Description = Case,
            /// <summary>
            /// Attachment
            /// </summary>
            Attachment = Case,
            /// <summary>
            /// File
            /// </summary>
            File = Case,
            /// <summary>
            /// Common
            /// </summary>
            COMMON = Case,
            /// <summary>
            /// CI
            /// </summary>
            CI = Case,
            /// <summary>
            /// AdditionalFields
            /// </summary>
            AdditionalFields = AdditionalField,
        }
    }
}
