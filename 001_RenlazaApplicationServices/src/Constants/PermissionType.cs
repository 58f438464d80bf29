namespace Renlaza.Application.Services.Constants
{
    /// <summary>
    /// Class with permission types.
    /// </summary>
    public static class PermissionType
    {
        /// <summary>
        /// Permission for editing configurations in change acounting
        /// </summary>
        public const int AllowChangesAcounting = 95;

        /// <summary>
        /// Permission for editing configurations in change edition
        /// </summary>
        public const int AllowChangesEdition = 99;

        /// <summary>
        /// Permission to edit configuration in incident acounting
        /// </summary>
        public const int AllowIncidentsAcounting = 93;
        
        /// <summary>
        /// Permission to edit configuration in incident edition
        /// </summary>
        public const int AllowIncidentsEdition = 97;

        /// <summary>
        /// Permission for editing configurations in problem acounting
        /// </summary>
        public const int AllowProblemsAcounting = 94;
        
        /// <summary>
        /// Permission for editing configurations in problems edition
        /// </summary>
        public const int AllowProblemsEdition = 98;

        /// <summary>
        /// Permission for editing configurations in serviceCall acounting
        /// </summary>
        public const int AllowServiceCallAcounting = 96;
        
        /// <summary>
        /// Permission for editing configurations in serviceCall edition
        /// </summary>
        public const int AllowServiceCallEdition = 100;

        /// <summary>
        /// Permission to view models change
        /// </summary>
        public const string ViewChange = "Changes";
        /// <summary>
        /// Permission to view models incident
        /// </summary>
        public const string ViewIncident = "Incidents";
        /// <summary>
        /// Permission to view models problem
        /// </summary>
        public const string ViewProblem = "Problems";
        /// <summary>
        /// Permission to view models release
        /// </summary>
        public const string ViewRelease = "Releases";
        /// <summary>
        /// Permission to view models serviceCall
        /// </summary>
        public const string ViewServiceCall = "ServiceCalls";

        /// <summary>
        /// Permission to access to specialist console
        /// </summary>
        public const string SpecialistConsole = "Specialist_Console";
    }
}
