// Stand-in for the maker's Renlaza.ASDK.Interfaces.IView: the members the project calls.
namespace Renlaza.ASDK.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IView
    {
        Renlaza.ASDK.Entities.ViewInfo GetObject(int viewId);

        List<Renlaza.ASDK.Entities.ViewInfo> ListbyProject(int id, Renlaza.ASMS.Entities.RenlazaType renlazaType);

        List<Renlaza.ASDK.Entities.ViewSelectInfo> ListSelect(int viewId);
    }
}
