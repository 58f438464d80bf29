// Stand-in for the maker's chat person part (ChatFactory.Person): the people of the chat and their roles in projects, kept in the stand-in's store.
namespace Renlaza.Component.Chat.Business
{
    using System;
    using System.Linq;
    using Renlaza.Component.Chat.Entities;

    public class PersonModule
    {
        /// <summary>
        /// The person with that email (in any case), or null.
        /// </summary>
        public PersonInfo Get(string email)
        {
            if (string.IsNullOrEmpty(email))
            {
                return null;
            }

            lock (ChatData.Sync)
            {
                return ChatData.Copy(ChatData.People.FirstOrDefault(x => string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase)));
            }
        }

        /// <summary>
        /// Stores a new, active person; gives the stored person with its new Id.
        /// </summary>
        public PersonInfo Create(PersonInfo person)
        {
            if (person == null)
            {
                throw new ArgumentNullException(nameof(person));
            }

            if (string.IsNullOrEmpty(person.Email))
            {
                throw new ArgumentException("EmailIsRequired");
            }

            lock (ChatData.Sync)
            {
                var table = ChatData.People;
                if (table.Any(x => string.Equals(x.Email, person.Email, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new ArgumentException("PersonEmailExists");
                }

                var record = ChatData.Copy(person);
                record.Id = ChatData.NextId(table, x => x.Id);
                record.Active = true;
                table.Add(record);
                return ChatData.Copy(record);
            }
        }

        /// <summary>
        /// Gives the person that role in the project (once).
        /// </summary>
        public void AddRole(int personId, int projectId, PersonRoles role)
        {
            lock (ChatData.Sync)
            {
                if (!ChatData.People.Any(x => x.Id == personId))
                {
                    throw new ArgumentException("InvalidPersonId");
                }

                if (!ChatData.Projects.Any(x => x.Id == projectId))
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                var table = ChatData.Roles;
                if (!table.Any(x => x.PersonId == personId && x.ProjectId == projectId && x.Role == role))
                {
                    table.Add(new ChatPersonRole { Id = ChatData.NextId(table, x => x.Id), PersonId = personId, ProjectId = projectId, Role = role });
                }
            }
        }
    }
}
