// Stand-in for the maker's ASMS authentication business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Security;
    using Renlaza.Stubs;

    /// <summary>
    /// A password reminder asked for a user (there is no mail server: the reminder is kept).
    /// </summary>
    public class PasswordReminder
    {
        public int Id { get; set; }

        public int UserId { get; set; }

        public string UserName { get; set; }

        public DateTime Date { get; set; }
    }

    /// <summary>
    /// Directory servers, passwords and reminders.
    /// </summary>
    public class AuthenticationBusiness : IAuthentication
    {
        /// <summary>
        /// Changes the user's password when the old one is right; 1 when changed, else 0.
        /// </summary>
        public int ChangePassword(int? id, string oldPassword, string newPassword)
        {
            var credential = Credential(id);
            if (credential == null || credential.Password != oldPassword || string.IsNullOrEmpty(newPassword))
            {
                return 0;
            }

            credential.Password = newPassword;
            return 1;
        }

        /// <summary>
        /// The authentication (directory) servers.
        /// </summary>
        public List<DirectoryServerInfo> ListServers()
        {
            return Store.Table<DirectoryServerInfo>().ToList();
        }

        /// <summary>
        /// Records a password reminder for the user; false when there is no such user.
        /// </summary>
        public bool RememberPassword(string userName)
        {
            var user = Store.Table<UserInfo>().FirstOrDefault(x => string.Equals(x.UserName, userName, StringComparison.OrdinalIgnoreCase));
            if (user == null)
            {
                return false;
            }

            Store.Add(new PasswordReminder { UserId = user.Id, UserName = user.UserName, Date = DateTime.UtcNow });
            return true;
        }

        /// <summary>
        /// Sets the user's password. A user with none gets it with the platform's own provider (the
        /// first of the providers) and the roles of the user's registrations in the projects: the
        /// Specialist role for a specialist, the Client role for a client.
        /// </summary>
        public void UpdateUserPassword(int? id, string password)
        {
            var credential = Credential(id);
            if (credential == null)
            {
                var kinds = Store.Table<ProjectMembership>().Where(x => x.ItemId == id).Select(x => x.ItemType).ToList();
                credential = new UserCredential
                {
                    UserId = id ?? 0,
                    ProviderId = Store.Table<Common.Entities.AuthProviderInfo>().Select(x => x.Id).DefaultIfEmpty(0).Min(),
                };
                if (kinds.Any(x => DirectoryQuery.SpecialistKinds.Contains(x)))
                {
                    credential.Roles.Add("Specialist");
                }

                if (kinds.Any(x => DirectoryQuery.ClientKinds.Contains(x)))
                {
                    credential.Roles.Add("Client");
                }

                Store.Table<UserCredential>().Add(credential);
            }

            credential.Password = password;
        }

        private static UserCredential Credential(int? userId)
        {
            return Store.Table<UserCredential>().FirstOrDefault(x => x.UserId == userId);
        }
    }
}
