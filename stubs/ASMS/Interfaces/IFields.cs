// Stand-in for the maker's Renlaza.ASMS.Interfaces.IFields: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IFields
    {
        List<Renlaza.ASMS.Entities.FieldInfo> ListbyModel(object cMDB, int modelId);

        List<Renlaza.ASMS.Entities.FieldDataInfo> ListDatabyItem(int userId, Renlaza.ASMS.Entities.RenlazaType user, object p2, int projectId, object p4);

        List<Renlaza.ASMS.Entities.FieldDataInfo> ListDatabyModel(Renlaza.ASMS.Entities.RenlazaType itemType, int value1, int value2, Renlaza.ASMS.Entities.RenlazaConsoleType consoleType);

        List<Renlaza.ASMS.Entities.FieldDataInfo> ListDatabyModel(Renlaza.ASMS.Entities.RenlazaType type, int p1, int p2, Renlaza.ASMS.Entities.RenlazaConsoleType parseConsole, int? p4);

        List<Renlaza.ASMS.Entities.FieldDataInfo> ListDatabyProject(Renlaza.ASMS.Entities.RenlazaType itemType, int value1, int value2, Renlaza.ASMS.Entities.RenlazaConsoleType consoleType);

        List<Renlaza.ASMS.Entities.FieldDataInfo> ListDatabyProject(Renlaza.ASMS.Entities.RenlazaType _ItemType, int value, int stateId, Renlaza.ASMS.Entities.RenlazaConsoleType _ConsoleType, int? categoryId);

        List<Renlaza.ASMS.Entities.FieldDataInfo> ListItemDatabyModel(int value0, Renlaza.ASMS.Entities.RenlazaType itemType, int value2, int value3, Renlaza.ASMS.Entities.RenlazaConsoleType consoleType);

        List<Renlaza.ASMS.Entities.FieldDataInfo> ListItemDatabyModel(int id, Renlaza.ASMS.Entities.RenlazaType type, int value2, int value3, Renlaza.ASMS.Entities.RenlazaConsoleType consoleTypeEnum, int? p5, bool p6);

        List<Renlaza.ASMS.Entities.FieldDataInfo> ListItemDatabyProject(int value0, Renlaza.ASMS.Entities.RenlazaType itemType, int value2, int value3, Renlaza.ASMS.Entities.RenlazaConsoleType consoleType);

        List<Renlaza.ASMS.Entities.FieldDataInfo> ListItemDatabyProject(int p0, Renlaza.ASMS.Entities.RenlazaType service, int p2, int p3, Renlaza.ASMS.Entities.RenlazaConsoleType agent, int? p5, bool isClosed);

        List<Renlaza.ASMS.Entities.SearchField> ListSearchField(Renlaza.ASMS.Entities.RenlazaType itemType);

        List<Renlaza.ASMS.Entities.SearchField> ListSearchFieldbyModel(int value, object list);

        List<Renlaza.ASMS.Entities.SearchField> ListSearchFieldbyProject(Renlaza.ASMS.Entities.RenlazaType value0, int value1, object list);

        List<Renlaza.ASMS.Entities.SearchValue> ListSearchValues(int fieldId);

        List<Renlaza.ASMS.Entities.FieldValueInfo> ListValues(int id);

        void UpdateData(List<Renlaza.ASMS.Entities.FieldDataInfo> additionalFieldsList, int? id, Renlaza.ASMS.Entities.RenlazaType company, int projectId);
    }
}
