/*
 * Registers the task request handlers in the Unity container so that MediatR can resolve a Handler
 * for each task request type. The ten registrations cover adding, getting, updating and deleting
 * tasks, recording effort, and the Gantt listings by state, search and dependency. All but one map
 * commands from this namespace. The effort handler is taken from the Item namespace, so tasks and
 * items share that command.
 */
namespace Renlaza.Application.Services.Task
{
    using Unity;

    using ASMS.Entities;
    using ASDK.Interfaces;
    using ASMS.Business;
    using Utils;
    using Entities;
    using ASMS.Exceptions;
    using MediatR;
    using Common;
    using Renlaza.Common.Entities;

    /// <summary>
    /// Servicios asociados a tareas
    /// </summary>
    public static class TaskServices
    {
        /// <summary>
		/// Registro de todos los servicios para el item
		/// </summary>
		/// <param name="container">contenedor</param>
		public static void Register(IUnityContainer container)
        {
            container.RegisterType<IRequestHandler<AddCommand.Request, AddCommand.Response>, AddCommand.Handler>();
            // Effort uses the Item namespace's AddEffortCommand; its contract is shared with items
            // rather than defined for tasks.
            container.RegisterType<IRequestHandler<Services.Item.AddEffortCommand.Request, Services.Item.AddEffortCommand.Response>, Services.Item.AddEffortCommand.Handler>();
            container.RegisterType<IRequestHandler<DeleteCommand.Request, DeleteCommand.Response>, DeleteCommand.Handler>();
            container.RegisterType<IRequestHandler<GanttListCommand.Request, GanttListCommand.Response>, GanttListCommand.Handler>();
            container.RegisterType<IRequestHandler<GanttSearchListCommand.Request, GanttSearchListCommand.Response>, GanttSearchListCommand.Handler>();
            container.RegisterType<IRequestHandler<GanttStateListCommand.Request, GanttStateListCommand.Response>, GanttStateListCommand.Handler>();
            container.RegisterType<IRequestHandler<GanttTaskDependencyCommand.Request, GanttTaskDependencyCommand.Response>, GanttTaskDependencyCommand.Handler>();
            container.RegisterType<IRequestHandler<GanttTaskListByStateCommand.Request, GanttTaskListByStateCommand.Response>, GanttTaskListByStateCommand.Handler>();
            container.RegisterType<IRequestHandler<GetCommand.Request, GetCommand.Response>, GetCommand.Handler>();
            container.RegisterType<IRequestHandler<UpdateCommand.Request, UpdateCommand.Response>, UpdateCommand.Handler>();
        }
    }
}
