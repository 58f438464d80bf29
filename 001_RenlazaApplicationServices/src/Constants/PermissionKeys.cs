using System.Linq;

namespace Renlaza.Application.Services.Constants
{
    /// <summary>
    /// Class for permission queries. 
    /// </summary>
    public static class PermissionKeys
    {
        /// <summary>
        /// Permission to add files to a change like an attachment
        /// </summary>
        public const string AddChangeFiles = "Add_Change_Files";
        /// <summary>
        /// Permission to add files to an incident like an attachment
        /// </summary>
        public const string AddIncidentFiles = "Add_Incident_Files";
        /// <summary>
        /// Permission to add files to a problem like an attachment
        /// </summary>
        public const string AddProblemFiles = "Add_Problem_Files";
        /// <summary>
        /// Permission to add files to a release like an attachment
        /// </summary>
        public const string AddReleaseFiles = "Add_Release_Files";
        /// <summary>
        /// Permission to add files to a serviceCall like an attachment
        /// </summary>
        public const string AddServiceCallFiles = "Add_ServiceCall_Files";
        /// <summary>
        /// Permission to add files to a task like an attachment
        /// </summary>
        public const string AddTaskFiles = "Add_Task_Files";
        /// <summary>
        /// Permission to add files to a closed change like an attachment
        /// </summary>
        public const string AddClosedChangeFiles = "Add_Closed_Change_Files";
        /// <summary>
        /// Permission to add files to a closed incident like an attachment
        /// </summary>
        public const string AddClosedIncidentFiles = "Add_Closed_Incident_Files";
        /// <summary>
        /// Permission to add files to a closed problem like an attachment
        /// </summary>
        public const string AddClosedProblemFiles = "Add_Closed_Problem_Files";
        /// <summary>
        /// Permission to add files to a closed release like an attachment
        /// </summary>
        public const string AddClosedReleaseFiles = "Add_Closed_Release_Files";
        /// <summary>
        /// Permission to add files to a closed serviceCall like an attachment
        /// </summary>
        public const string AddClosedServiceCallFiles = "Add_Closed_ServiceCall_Files";
        /// <summary>
        /// Permission to add files to a closed task like an attachment
        /// </summary>
        public const string AddClosedTaskFiles = "Add_Closed_Task_Files";

        /// <summary>
        /// Permission to close a change.
        /// </summary>
        public const string CloseChange = "Close_Change";
        /// <summary>
        /// Permission to close a incident.
        /// </summary>
        public const string CloseIncident = "Close_Incident";
        /// <summary>
        /// Permission to close a problem.
        /// </summary>
        public const string CloseProblem = "Close_Problem";
        /// <summary>
        /// Permission to close a release.
        /// </summary>
        public const string CloseRelease = "Close_Release";
        /// <summary>
        /// Permission to close a serviceCall.
        /// </summary>
        public const string CloseServiceCall = "Close_ServiceCall";
        /// <summary>
        /// Permission to close a task.
        /// </summary>
        public const string CloseTask = "Close_Task";

        /// <summary>
        /// Permission to close a change from another specialist that is no the service specialist
        /// </summary>
        public const string CloseChangeFromAnotherSpecialist = "Close_Another_Specialist_Change";
        /// <summary>
        /// Permission to close a incident from another specialist that is no the service specialist
        /// </summary>
        public const string CloseIncidentFromAnotherSpecialist = "Close_Another_Specialist_Incident";
        /// <summary>
        /// Permission to close a problem from another specialist that is no the service specialist
        /// </summary>
        public const string CloseProblemFromAnotherSpecialist = "Close_Another_Specialist_Problem";
        /// <summary>
        /// Permission to close a release from another specialist that is no the service specialist
        /// </summary>
        public const string CloseReleaseFromAnotherSpecialist = "Close_Another_Specialist_Release";
        /// <summary>
        /// Permission to close a serviceCall from another specialist that is no the service specialist
        /// </summary>
        public const string CloseServiceCallFromAnotherSpecialist = "Close_Another_Specialist_ServiceCall";
        /// <summary>
        /// Permission to close a task from another specialist that is no the service specialist
        /// </summary>
        public const string CloseTaskFromAnotherSpecialist = "Close_Another_Specialist_Task";

        /// <summary>
        /// Permission to edit or close another user's task of change
        /// </summary>
        public const string EditAnotherUsersChangeTasks = "Edit_Another_Users_Change_Tasks";
        /// <summary>
        /// Permission to edit or close another user's task of incident
        /// </summary>
        public const string EditAnotherUsersIncidentTasks = "Edit_Another_Users_Incident_Tasks";
        /// <summary>
        /// Permission to edit or close another user's task of problem
        /// </summary>
        public const string EditAnotherUsersProblemTasks = "Edit_Another_Users_Problem_Tasks";
        /// <summary>
        /// Permission to edit or close another user's task of release
        /// </summary>
        public const string EditAnotherUsersReleaseTasks = "Edit_Another_Users_Release_Tasks";
        /// <summary>
        /// Permission to edit or close another user's task of serviceCall
        /// </summary>
        public const string EditAnotherUsersServiceCallTasks = "Edit_Another_Users_ServiceCall_Tasks";

        /// <summary>
        /// Permission to edit or close a task
        /// </summary>
        public const string EditTask = "Edit_Task";

        /// <summary>
        /// Permission to the model of changes.
        /// </summary>
        public const string GetChange = "Changes";
        /// <summary>
        /// Permission to the model of incidents.
        /// </summary>
        public const string GetIncident = "Incidents";
        /// <summary>
        /// Permission to the model of problems.
        /// </summary>
        public const string GetProblem = "Problems";
        /// <summary>
        /// Permission to the model of release.
        /// </summary>
        public const string GetRelease = "Releases";
        /// <summary>
        /// Permission to the model of serviceCalls.
        /// </summary>
        public const string GetServiceCall = "ServiceCalls";

        /// <summary>
        /// Permission to reopen a change
        /// </summary>
        public const string ReopenChange = "Reopen_Change";
        /// <summary>
        /// Permission to reopen a incident
        /// </summary>
        public const string ReopenIncident = "Reopen_Incident";
        /// <summary>
        /// Permission to reopen a problem
        /// </summary>
        public const string ReopenProblem = "Reopen_Problem";
        /// <summary>
        /// Permission to reopen a release
        /// </summary>
        public const string ReopenRelease = "Reopen_Release";
        /// <summary>
        /// Permission to reopen a serviceCall
        /// </summary>
        public const string ReopenServiceCall = "Reopen_ServiceCall";

        /// <summary>
        /// Permission to add notes to a change
        /// </summary>
        public const string AddChangeNote = "Add_Change_Note";
        /// <summary>
        /// Permission to add notes to a incident
        /// </summary>
        public const string AddIncidentNote = "Add_Incident_Note";
        /// <summary>
        /// Permission to add notes to a problem
        /// </summary>
        public const string AddProblemNote = "Add_Problem_Note";
        /// <summary>
        /// Permission to add notes to a release
        /// </summary>
        public const string AddReleaseNote = "Add_Release_Note";
        /// <summary>
        /// Permission to add notes to a serviceCall
        /// </summary>
        public const string AddServiceCallNote = "Add_ServiceCall_Note";
        /// <summary>
        /// Permission to add notes to a task
        /// </summary>
        public const string AddTaskNote = "Add_Task_Note";
        /// <summary>
        /// Permission to add notes to a closed change
        /// </summary>
        public const string AddClosedChangeNote = "Add_Closed_Change_Note";
        /// <summary>
        /// Permission to add notes to a closed incident
        /// </summary>
        public const string AddClosedIncidentNote = "Add_Closed_Incident_Note";
        /// <summary>
        /// Permission to add notes to a closed problem
        /// </summary>
        public const string AddClosedProblemNote = "Add_Closed_Problem_Note";
        /// <summary>
        /// Permission to add notes to a closed release
        /// </summary>
        public const string AddClosedReleaseNote = "Add_Closed_Release_Note";
        /// <summary>
        /// Permission to add notes to a closed serviceCall
        /// </summary>
        public const string AddClosedServiceCallNote = "Add_Closed_ServiceCall_Note";
        /// <summary>
        /// Permission to add notes to a closed task
        /// </summary>
        public const string AddClosedTaskNote = "Add_Closed_Task_Note";

        /// <summary>
        /// Permission to add tasks to a change
        /// </summary>
        public const string AddChangeTask = "New_Change_Task";
        /// <summary>
        /// Permission to add tasks to a incident
        /// </summary>
        public const string AddIncidentTask = "New_Incident_Task";
        /// <summary>
        /// Permission to add tasks to a problem
        /// </summary>
        public const string AddProblemTask = "New_Problem_Task";
        /// <summary>
        /// Permission to add tasks to a release
        /// </summary>
        public const string AddReleaseTask = "New_Release_Task";
        /// <summary>
        /// Permission to add tasks to a serviceCall
        /// </summary>
        public const string AddServiceCallTask = "New_ServiceCall_Task";

        /// <summary>
        /// Permission to remove tasks from a change
        /// </summary>
        public const string DeleteChangeTask = "Remove_Change_Task";
        /// <summary>
        /// Permission to remove tasks from a incident
        /// </summary>
        public const string DeleteIncidentTask = "Remove_Incident_Task";
        /// <summary>
        /// Permission to remove tasks from a problem
        /// </summary>
        public const string DeleteProblemTask = "Remove_Problem_Task";
        /// <summary>
        /// Permission to remove tasks from a release
        /// </summary>
        public const string DeleteReleaseTask = "Remove_Release_Task";
        /// <summary>
        /// Permission to remove tasks from a serviceCall
        /// </summary>
        public const string DeleteServiceCallTask = "Remove_ServiceCall_Task";

        /// <summary>
        /// Permission to edit or remove tasks that were created by another user in the change.
        /// </summary>
        public const string UpdateChangeTaskFromAnotherUser = "Edit_Another_Users_Change_Tasks";
        /// <summary>
        /// Permission to edit or remove tasks that were created by another user in the incident.
        /// </summary>
        public const string UpdateIncidentTaskFromAnotherUser = "Edit_Another_Users_Incident_Tasks";
        /// <summary>
        /// Permission to edit or remove tasks that were created by another user in the problem.
        /// </summary>
        public const string UpdateProblemTaskFromAnotherUser = "Edit_Another_Users_Problem_Tasks";
        /// <summary>
        /// Permission to edit or remove tasks that were created by another user in the release.
        /// </summary>
        public const string UpdateReleaseTaskFromAnotherUser = "Edit_Another_Users_Release_Tasks";
        /// <summary>
        /// Permission to edit or remove tasks that were created by another user in the service call.
        /// </summary>
        public const string UpdateServiceCallTaskFromAnotherUser = "Edit_Another_Users_ServiceCall_Tasks";
    }
}
