// Stand-in for the maker's Renlaza.ASMS.Interfaces.IInterfaces: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IInterfaces
    {
        List<Renlaza.ASMS.Entities.InterfaceInfo> ListbyModel(int modelId, Renlaza.ASMS.Entities.RenlazaType itemType);

        List<Renlaza.ASMS.Entities.InterfaceInfo> ListbyProject(int projectId, Renlaza.ASMS.Entities.RenlazaType itemType);

        List<Renlaza.ASMS.Entities.InterfaceDataInfo> ListDatabyModel(int modelId, Renlaza.ASMS.Entities.RenlazaType itemType, int stateId, Renlaza.ASMS.Entities.RenlazaConsoleType _ConsoleType);

        List<Renlaza.ASMS.Entities.InterfaceDataInfo> ListDatabyProject(int id, Renlaza.ASMS.Entities.RenlazaType _RegisterType, int stateId, Renlaza.ASMS.Entities.RenlazaConsoleType _ConsoleType);

        List<Renlaza.ASMS.Entities.SearchField> ListSearchField(Renlaza.ASMS.Entities.RenlazaType itemType, object formB);

        List<Renlaza.ASMS.Entities.SearchField> ListSearchFieldbyModel(int p0, Renlaza.ASMS.Entities.RenlazaType itemType, object listView);

        List<Renlaza.ASMS.Entities.SearchField> ListSearchFieldbyProject(int value, Renlaza.ASMS.Entities.RenlazaType configuration, object formB);

        List<Renlaza.ASMS.Entities.SearchOperator> ListSearchOperators(Renlaza.ASMS.Entities.FieldType searchFieldType);

        List<Renlaza.ASMS.Entities.SearchValue> ListSearchValues(string value0, int fieldId, int value2, int language, Renlaza.ASMS.Entities.RenlazaType itemType);
    }
}
