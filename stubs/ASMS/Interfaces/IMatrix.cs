// Stand-in for the maker's Renlaza.ASMS.Interfaces.IMatrix: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IMatrix
    {
        Renlaza.ASMS.Entities.MatrixInfo GetObject(int impactId, int urgencyId, int projectId, Renlaza.ASMS.Entities.RenlazaType itemType);
    }
}
