// Stand-in for the maker's Renlaza.ASMS.Interfaces.IIntegrations: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IIntegrations
    {
        Renlaza.ASMS.Entities.IntegrationInfo GetbyUser(int idUser, Renlaza.ASMS.Entities.RenlazaType configurationItem);

        Renlaza.ASMS.Entities.IntegrationInfo GetObject(int id);
    }
}
