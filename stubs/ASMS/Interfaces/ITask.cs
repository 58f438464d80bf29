// Stand-in for the maker's Renlaza.ASMS.Interfaces.ITask: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ITask
    {
        List<Renlaza.ASMS.Entities.TaskPredecessorInfo> ListDependenciesbyModel(int modelId);

        List<Renlaza.ASMS.Entities.TaskInfo> ListPredecessors(int? value, int modelId);

        List<Renlaza.ASMS.Entities.TaskStatusInfo> ListStatusbyModel(int value);

        List<Renlaza.ASMS.Entities.TaskStatusInfo> ListStatusbyStatus(int stateId);

        List<Renlaza.ASMS.Entities.TaskInfo> ListTasksbyModel(int modelId);
    }
}
