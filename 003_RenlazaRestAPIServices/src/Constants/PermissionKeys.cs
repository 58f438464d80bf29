/*
 * Holds the string keys under which permissions are looked up, one constant per action and case
 * kind (change, incident, problem, release, service call, task). The C# name and the key text
 * often differ, and only the string value is the key. Being const, each value is copied into the
 * code of any assembly that reads it, so changing a value takes effect there only after that code
 * is recompiled.
 */
namespace Renlaza.Rest.API.Services.Constants
{
    /// <summary>
    /// Contiene las keys utilizadas para obtener los permisos
    /// </summary>
    public static class PermissionKeys
    {
        /// <summary>
        /// The key covers cases in general and is not split by case kind.
        /// </summary>
        public const string ReassignItem = "Reassign_Cases";
        /// <summary>
        /// Creation keys use the New_ prefix, as the case keys below do.
        /// </summary>
        public const string AddTemplate = "New_Template";

        #region Files

        /// <summary>
        /// Values follow Add_&lt;Kind&gt;_Files, with ServiceCall written as one word.
        /// </summary>
        public const string AddChangeFiles = "Add_Change_Files";
        public const string AddIncidentFiles = "Add_Incident_Files";
        public const string AddProblemFiles = "Add_Problem_Files";
        public const string AddReleaseFiles = "Add_Release_Files";
        public const string AddServiceCallFiles = "Add_ServiceCall_Files";
        public const string AddTaskFiles = "Add_Task_Files";

        /// <summary>
        /// Deletion of files uses the Remove_ prefix in the key, not Delete_, so searching for the
        /// key text by the member name finds nothing.
        /// </summary>
        public const string DeleteChangeFiles = "Remove_Change_Files";
        public const string DeleteIncidentFiles = "Remove_Incident_Files";
        public const string DeleteProblemFiles = "Remove_Problem_Files";
        public const string DeleteReleaseFiles = "Remove_Release_Files";
        public const string DeleteServiceCallFiles = "Remove_ServiceCall_Files";
        public const string DeleteTaskFiles = "Remove_Task_Files";

        /// <summary>
        /// View keys add an Attached segment: View_&lt;Kind&gt;_Attached_Files.
        /// </summary>
        public const string ViewChangeFiles = "View_Change_Attached_Files";
        public const string ViewIncidentFiles = "View_Incident_Attached_Files";
        public const string ViewProblemFiles = "View_Problem_Attached_Files";
        public const string ViewReleaseFiles = "View_Release_Attached_Files";
        public const string ViewServiceCallFiles = "View_ServiceCall_Attached_Files";
        public const string ViewTaskFiles = "View_Task_Attached_Files";

        #endregion

        #region Cases

        /// <summary>
        /// Add members map to keys that start with New_.
        /// </summary>
        public const string AddChange = "New_Change";
        public const string AddIncident = "New_Incident";
        public const string AddProblem = "New_Problem";
        public const string AddRelease = "New_Release";
        public const string AddServiceCall = "New_ServiceCall";

        public const string ConvertChange = "Convert_Change";
        public const string ConvertIncident = "Convert_Incident";
        public const string ConvertProblem = "Convert_Problem";
        public const string ConvertRelease = "Convert_Release";
        public const string ConvertServiceCall = "Convert_ServiceCall";

        /// <summary>
        /// Update members map to keys that start with Edit_. Task has an edit key here but no New_
        /// key.
        /// </summary>
        public const string UpdateChange = "Edit_Change";
        public const string UpdateIncident = "Edit_Incident";
        public const string UpdateProblem = "Edit_Problem";
        public const string UpdateRelease = "Edit_Release";
        public const string UpdateServiceCall = "Edit_ServiceCall";
        public const string UpdateTask = "Edit_Task";

        /// <summary>
        /// These two keys have no verb prefix.
        /// </summary>
        public const string TaskGroup = "Task_Group";
        public const string TaskProject = "Task_Project";

        #endregion

        #region Relations

        public const string AddChangeRelation = "New_Change_Relation";
        public const string AddIncidentRelation = "New_Incident_Relation";
        public const string AddProblemRelation = "New_Problem_Relation";
        public const string AddReleaseRelation = "New_Release_Relation";
        public const string AddServiceCallRelation = "New_ServiceCall_Relation";

        /// <summary>
        /// Relation removal uses the Delete_ prefix, unlike the Remove_ prefix of the file keys.
        /// </summary>
        public const string DeleteChangeRelation = "Delete_Change_Relation";
        public const string DeleteIncidentRelation = "Delete_Incident_Relation";
        public const string DeleteProblemRelation = "Delete_Problem_Relation";
        public const string DeleteReleaseRelation = "Delete_Release_Relation";
        public const string DeleteServiceCallRelation = "Delete_ServiceCall_Relation";

        #endregion
    }
}
