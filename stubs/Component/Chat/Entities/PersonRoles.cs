// Stand-in for the maker's Renlaza.Component.Chat.Entities.PersonRoles: the role of a person in a chat project.
namespace Renlaza.Component.Chat.Entities
{
    public enum PersonRoles
    {
        User = 1,
        Agent = 2,
    }
}
