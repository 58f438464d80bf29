/*
 * Turns generic item-action permission IDs into IDs specific to incidents, service orders, changes
 * and releases, then checks or audits them for the current user. HasPermition(int, type) and
 * ReviewAction(int, type, ...) each run ConvertPermition first. They then pass the result on to
 * the string HasPermition or the int ReviewAction, and both of those resolve IAuthorization
 * through Factory. For turns a failed string check into a SecurityException. Validate differs: it
 * searches the permission list held on RenlazaPrincipal.Current directly and never calls the
 * authorization service. GetIntegrationInfo also reads the current principal, taking its identity
 * Id for an integration lookup.
 */
namespace Renlaza.Application.Services.Utils
{
    using System;
    using System.Web;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Security;
    using System.Security;

    /// <summary>
    /// Permission Validator for all objects
    /// </summary>
    public static class PermissionValidator
    {
        /// <summary>
        /// Converts the permition.
        /// </summary>
        /// <param name="actionId">The action id.</param>
        /// <param name="type">The type.</param>
        /// <returns>Converted value</returns>
        public static int ConvertPermition(int actionId, Renlaza.ASMS.Entities.RenlazaType type)
        {
            // Starting from actionId means that a type outside the four handled below, or an
            // action outside the nine listed, is returned unchanged. For example,
            // ConfigurationItem with EditItem returns EditItem's own value.
            var permition = actionId;
            // The four type checks are separate ifs rather than else-ifs, but type holds a single
            // value, so at most one block changes the result.
            if (type == Renlaza.ASMS.Entities.RenlazaType.Incident)
            {
                // Each case maps a generic item action to its incident counterpart; for example,
                // EditItem becomes IncidentsEdit and AddItem becomes IncidentsAdd.
                switch (actionId)
                {
                    case (int)AuthorizationPermissionList.SolveCloseAssignItem:
                        permition = (int)AuthorizationPermissionList.IncidentsSolveCloseAssign;
                        break;
                    case (int)AuthorizationPermissionList.DelegateReassignItem:
                        permition = (int)AuthorizationPermissionList.IncidentsDelegateReassign;
                        break;
                    case (int)AuthorizationPermissionList.AttendItem:
                        permition = (int)AuthorizationPermissionList.IncidentsAttend;
                        break;
                    case (int)AuthorizationPermissionList.AddItemRelations:
                        permition = (int)AuthorizationPermissionList.IncidentsAddRelations;
                        break;
                    case (int)AuthorizationPermissionList.EditItem:
                        permition = (int)AuthorizationPermissionList.IncidentsEdit;
                        break;
                    case (int)AuthorizationPermissionList.AddItem:
                        permition = (int)AuthorizationPermissionList.IncidentsAdd;
                        break;
                    case (int)AuthorizationPermissionList.BasicEvidences:
                        permition = (int)AuthorizationPermissionList.IncidentsBasicEvidences;
                        break;
                    case (int)AuthorizationPermissionList.DateEvidences:
                        permition = (int)AuthorizationPermissionList.IncidentsDateEvidences;
                        break;
                    case (int)AuthorizationPermissionList.ViewInboundConversations:
                        permition = (int)AuthorizationPermissionList.IncidentViewInboundConversations;
                        break;
                    // This default only restates the starting value, so actions not listed keep
                    // their generic ID for incidents.
                    default:
                        permition = actionId;
                        break;
                }
            }

            // Service orders map the same nine generic actions as incidents. A new generic action
            // needs a case in each of the four blocks, or that type silently keeps the generic ID.
            if (type == Renlaza.ASMS.Entities.RenlazaType.ServiceOrder)
            {
                switch (actionId)
                {
                    case (int)AuthorizationPermissionList.SolveCloseAssignItem:
                        permition = (int)AuthorizationPermissionList.ServiceOrderSolveCloseAssign;
                        break;
                    case (int)AuthorizationPermissionList.DelegateReassignItem:
                        permition = (int)AuthorizationPermissionList.ServiceOrderDelegateReassign;
                        break;
                    case (int)AuthorizationPermissionList.AttendItem:
                        permition = (int)AuthorizationPermissionList.ServiceOrderAttend;
                        break;
                    case (int)AuthorizationPermissionList.AddItemRelations:
                        permition = (int)AuthorizationPermissionList.ServiceOrderAddRelations;
                        break;
                    case (int)AuthorizationPermissionList.EditItem:
                        permition = (int)AuthorizationPermissionList.ServiceOrderEdit;
                        break;
                    case (int)AuthorizationPermissionList.AddItem:
                        permition = (int)AuthorizationPermissionList.ServiceOrderAdd;
                        break;
                    case (int)AuthorizationPermissionList.BasicEvidences:
                        permition = (int)AuthorizationPermissionList.ServiceOrderBasicEvidences;
                        break;
                    case (int)AuthorizationPermissionList.DateEvidences:
                        permition = (int)AuthorizationPermissionList.ServiceOrderDateEvidences;
                        break;
                    case (int)AuthorizationPermissionList.ViewInboundConversations:
                        permition = (int)AuthorizationPermissionList.ServiceOrderViewInboundConversations;
                        break;
                    default:
                        permition = actionId;
                        break;
                }
            }

            // Changes use the same nine-action mapping, targeting the Change permission IDs.
            if (type == Renlaza.ASMS.Entities.RenlazaType.Change)
            {
                switch (actionId)
                {
                    case (int)AuthorizationPermissionList.SolveCloseAssignItem:
                        permition = (int)AuthorizationPermissionList.ChangeSolveCloseAssign;
                        break;
                    case (int)AuthorizationPermissionList.DelegateReassignItem:
                        permition = (int)AuthorizationPermissionList.ChangeDelegateReassign;
                        break;
                    case (int)AuthorizationPermissionList.AttendItem:
                        permition = (int)AuthorizationPermissionList.ChangeAttend;
                        break;
                    case (int)AuthorizationPermissionList.AddItemRelations:
                        permition = (int)AuthorizationPermissionList.ChangeAddRelations;
                        break;
                    case (int)AuthorizationPermissionList.EditItem:
                        permition = (int)AuthorizationPermissionList.ChangeEdit;
                        break;
                    case (int)AuthorizationPermissionList.AddItem:
                        permition = (int)AuthorizationPermissionList.ChangeAdd;
                        break;
                    case (int)AuthorizationPermissionList.BasicEvidences:
                        permition = (int)AuthorizationPermissionList.ChangeBasicEvidences;
                        break;
                    case (int)AuthorizationPermissionList.DateEvidences:
                        permition = (int)AuthorizationPermissionList.ChangeDateEvidences;
                        break;
                    case (int)AuthorizationPermissionList.ViewInboundConversations:
                        permition = (int)AuthorizationPermissionList.ChangeViewInboundConversations;
                        break;
                    default:
                        permition = actionId;
                        break;
                }
            }

            // Releases complete the set of four types and likewise map the nine actions to Release
            // permission IDs.
            if (type == RenlazaType.Release)
            {
                switch (actionId)
                {
                    case (int)AuthorizationPermissionList.SolveCloseAssignItem:
                        permition = (int)AuthorizationPermissionList.ReleaseSolveCloseAssign;
                        break;
                    case (int)AuthorizationPermissionList.DelegateReassignItem:
                        permition = (int)AuthorizationPermissionList.ReleaseDelegateReassign;
                        break;
                    case (int)AuthorizationPermissionList.AttendItem:
                        permition = (int)AuthorizationPermissionList.ReleaseAttend;
                        break;
                    case (int)AuthorizationPermissionList.AddItemRelations:
                        permition = (int)AuthorizationPermissionList.ReleaseAddRelations;
                        break;
                    case (int)AuthorizationPermissionList.EditItem:
                        permition = (int)AuthorizationPermissionList.ReleaseEdit;
                        break;
                    case (int)AuthorizationPermissionList.AddItem:
                        permition = (int)AuthorizationPermissionList.ReleaseAdd;
                        break;
                    case (int)AuthorizationPermissionList.BasicEvidences:
                        permition = (int)AuthorizationPermissionList.ReleaseBasicEvidences;
                        break;
                    case (int)AuthorizationPermissionList.DateEvidences:
                        permition = (int)AuthorizationPermissionList.ReleaseDateEvidences;
                        break;
                    case (int)AuthorizationPermissionList.ViewInboundConversations:
                        permition = (int)AuthorizationPermissionList.ReleaseViewInboundConversations;
                        break;
                    default:
                        permition = actionId;
                        break;
                }
            }

            // The result is either a type-specific ID from one of the switches or the caller's
            // actionId untouched.
            return permition;
        }

        /// <summary>
        /// Fors the specified permission key.
        /// </summary>
        /// <param name="permissionKey">The permission key.</param>
        /// <exception cref="System.Security.SecurityException">Exception when don't have permission</exception>
        public static void For(string permissionKey)
        {
            // The check goes through the string HasPermition, so it uses the IAuthorization
            // service under ApplicationCode.FrameWork, not the principal's list that Validate
            // reads.
            if (!HasPermition(permissionKey))
            {
                // The message is a key-like text passed as it stands. Callers that need a boolean
                // result instead of an exception should use HasPermition.
                throw new SecurityException("DoNotHavePermissionForThisAction");
            }
        }

        /// <summary>
        /// Validates the specified permission key.
        /// </summary>
        /// <param name="permissionKey">The permission key.</param>
        /// <returns>true when permission is valid, false otherwise</returns>
        public static bool Validate(string permissionKey)
        {
            // The result stays false unless a matching entry is found, so an empty permission list
            // yields false.
            var hasPermission = false;

            // Validate searches only the permissions already loaded on RenlazaPrincipal.Current.
            // It matches Name with string.Equals, which is exact and case-sensitive. A single
            // match is enough, and it needs a current principal to be present.
            var permission = RenlazaPrincipal.Current.Permissions.Find(x => x.Name.Equals(permissionKey));
            if (permission != null)
            {
                hasPermission = true;
            }

            return hasPermission;
        }

        /// <summary>Gets the integration information.</summary>
        /// <returns>the value</returns>
        public static IntegrationInfo GetIntegrationInfo()
        {
            // GetIntegrationInfo resolves the integrations service on each call and keeps no
            // cached instance.
            var integrations = Factory.Resolve<IIntegrations>();
            // The lookup is keyed by the numeric Id of the current principal's identity.
            var idUser = RenlazaPrincipal.Current.RenlazaIdentity.Id;
            // The type passed is always ConfigurationItem, whatever the caller is working on.
            return integrations.GetbyUser(idUser, RenlazaType.ConfigurationItem);
        }

        /// <summary>
        /// Haves the permition.
        /// </summary>
        /// <param name="permmission">The permmission.</param>
        /// <returns>true when have permission, false otherwise</returns>
        public static bool HasPermition(string permmission)
        {
            // A fresh IAuthorization is resolved on every call, so the answer comes from whatever
            // implementation Factory returns at that moment.
            var authentication = Factory.Resolve<Renlaza.ASMS.Interfaces.IAuthorization>();
            // The permission is always checked under ApplicationCode.FrameWork.
            return authentication.HasPermission(permmission, ApplicationCode.FrameWork);
        }

        /// <summary>
        /// Haves the permition.
        /// </summary>
        /// <param name="actionId">The action id.</param>
        /// <param name="type">The type.</param>
        /// <returns>true when have permission, false otherwise</returns>
        public static bool HasPermition(int actionId, Renlaza.ASMS.Entities.RenlazaType type)
        {
            // The converted ID is turned into its decimal string and used as the permission key.
            // If IncidentsEdit had the value 42, for instance, the key checked would be "42", so
            // the authorization service must accept numeric keys in this form.
            var permission = PermissionValidator.ConvertPermition(actionId, type);
            return PermissionValidator.HasPermition(permission.ToString());
        }

        /// <summary>
        /// Reviews the action.
        /// </summary>
        /// <param name="actionId">The action id.</param>
        /// <param name="type">The type.</param>
        /// <param name="additional">The additional.</param>
        public static void ReviewAction(int actionId, Renlaza.ASMS.Entities.RenlazaType type, string additional = null)
        {
            // Converting first means the audit records the type-specific action, such as
            // ChangeEdit rather than EditItem, when type is Change.
            var permission = PermissionValidator.ConvertPermition(actionId, type);
            // The call passes the converted int to the two-argument overload, which performs the
            // actual audit.
            PermissionValidator.ReviewAction(permission, additional);
        }

        /// <summary>
        /// Reviews the action.
        /// </summary>
        /// <param name="actionId">The action id.</param>
        /// <param name="additional">The additional.</param>
        public static void ReviewAction(int actionId, string additional = null)
        {
            // The same IAuthorization abstraction used for permission checks also records audits.
            // It is resolved anew on each call.
            var authorization = Factory.Resolve<Renlaza.ASMS.Interfaces.IAuthorization>();
            // additional defaults to null and is forwarded unchanged alongside the action ID,
            // which may be generic or converted depending on which overload was called.
            authorization.AuditAction(actionId, additional);
        }
    }
}
