// Stand-in for the maker's ASMS authorization business service: the signed-in user's permissions and
// the audit of their actions, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Security;
    using Renlaza.Stubs;

    /// <summary>
    /// An action a user did, kept for audit.
    /// </summary>
    public class AuditEntry
    {
        public int Id { get; set; }

        public int UserId { get; set; }

        public int ActionId { get; set; }

        public string Additional { get; set; }

        public DateTime Date { get; set; }
    }

    /// <summary>
    /// Permission checks and audit.
    /// </summary>
    public class AuthorizationBusiness : IAuthorization
    {
        /// <summary>
        /// Records the action for the signed-in user.
        /// </summary>
        public void AuditAction(int actionId, string additional)
        {
            Store.Add(new AuditEntry { UserId = RenlazaPrincipal.Current.RenlazaIdentity.Id, ActionId = actionId, Additional = additional, Date = DateTime.UtcNow });
        }

        /// <summary>
        /// Whether the signed-in user's roles grant the permission, given by name or by its
        /// PermissionsType number.
        /// </summary>
        public bool HasPermission(string permmission, ApplicationCode frameWork)
        {
            int number;
            if (int.TryParse(permmission, out number) && Enum.IsDefined(typeof(Entities.PermissionsType), number))
            {
                permmission = ((Entities.PermissionsType)number).ToString();
            }

            return RenlazaPrincipal.Current.HasPermission(permmission);
        }
    }
}
