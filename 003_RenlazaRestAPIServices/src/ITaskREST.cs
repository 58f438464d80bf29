namespace Renlaza.Rest.API.Services
{
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using Renlaza.Application.Services.Interface;
    using Renlaza.Application.Services.Item;
    using Renlaza.Application.Services.Task;
    using AddCommand = Renlaza.Application.Services.Task.AddCommand;
    using DeleteCommand = Renlaza.Application.Services.Task.DeleteCommand;
    using UpdateCommand = Renlaza.Application.Services.Task.UpdateCommand;

    /// <summary>
    /// Servicios Rest relacionados con actividades.
    /// </summary>
    [ServiceContract]
    public interface ITaskREST
    {
        /// <summary>
        /// Agrega esfuerzo a una actividad.
        /// </summary>
        /// <param name="id"> El id de la tarea a agregar esfuerzo. </param>
        /// <param name="request"> La petición a procesar. </param>
        /// <returns> La respuesta de agregar el esfuerzo. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "{id}/effort")]
        AddEffortCommand.Response AddEffort(string id, AddEffortCommand.Request request);

        /// <summary>
        /// Agrega una actividad con las acciones New Start y AssignedTO.
        /// </summary>
        /// <param name="request">La petición a procesar.</param>
        /// <returns> La respuesta de agregar la tarea. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "")]
        AddCommand.Response AddTask(AddCommand.Request request);

        /// <summary>
        /// Elimina una actividad.
        /// </summary>
        /// <param name="id"> El id de la tarea a eliminar. </param>
        /// <param name="consoleType"> El tipo de ítem al que pertenece la tarea a eliminar. </param>
        /// <returns> La respuesta de la eliminación de la actividad.. </returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "{id}/console/{consoleType}")]
        DeleteCommand.Response DeleteTask(string id, string consoleType);

        /// <summary>
        /// Obtiene las actividades asociadas a un ítem.
        /// </summary>
        /// <param name="request"> Parámetros de búsqueda. </param>
        /// <param name="language"> Lenguaje de retorno. </param>
        /// <returns> Listado de actividades del ítem. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "gantt/item/list?language={language}")]
        GanttListCommand.Response GanttList(GanttListCommand.Request request, string language);

        /// <summary>
        /// Obtiene las actividades asociadas a un ítem por su modelo y su estado.
        /// </summary>
        /// <param name="request"> Parámetros de búsqueda. </param>
        /// <returns> Listado de actividades del ítem. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "gantt/bystate/list")]
        GanttTaskListByStateCommand.Response GanttListByState(GanttTaskListByStateCommand.Request request);

        /// <summary>
        /// Obtiene las actividades asociadas a un ítem por su modelo y su estado.
        /// </summary>
        /// <param name="request"> Parámetros de búsqueda. </param>
        /// <param name="language"> Lenguaje seleccionado. </param>
        /// <returns> Listado de actividades del ítem. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "gantt/search?language={language}")]
        GanttSearchListCommand.Response GanttSearchList(GanttSearchListCommand.Request request, string language);

        /// <summary>
        /// Obtiene la lista de estados seleccionados como línea de tiempo para visualización en el gantt.
        /// </summary>
        /// <param name="modelId"> El id del modelo. </param>
        /// <param name="itemType"> El tipo de ítem.</param>
        /// <returns> La lista de estados seleccionados del gantt. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "gantt/model/{modelId}/type/{itemType}/state/list")]
        GanttStateListCommand.Response GanttStateList(string modelId, string itemType);

        /// <summary>
        /// Obtiene el diagrama de dependencias de las actividades.
        /// </summary>
        /// <param name="request"> Parámetros de búsqueda. </param>
        /// <returns> Listado de dependencias de las actividades. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "gantt/dependency")]
        GanttTaskDependencyCommand.Response GanttTaskDependency(GanttTaskDependencyCommand.Request request);

        /// <summary>
        /// Obtiene la interfaz de la actividad.
        /// </summary>
        /// <param name="language"> Lenguaje a traer los parámetros. </param>
        /// <returns> Interfaz de la actividad.</returns>
        [OperationContract]
        [WebGet(UriTemplate = "interfaceField?language={language}")]
        GetInterfacesTaskCommand.Response GetInterfaceField(string language);

        /// <summary>
        /// Obtener la actividad según el id.
        /// </summary>
        /// <param name="id"> El id del ítem a consultar. </param>
        /// <param name="language"> El lenguaje de la consulta. </param>
        /// <returns> GetCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}?language={language}")]
        GetCommand.Response GetObject(string id, string language);

        /// <summary>
        /// Obtiene un listado de actividades basado en la lista de actividades filtradas.
        /// </summary>
        /// <param name="request"> Modelo que contiene los parámetros. </param>
        /// <returns> Listado de tareas. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "list")]
        GetItemsCommand.Response GetTasks(GetItemsCommand.Request request);

        /// <summary>
        /// Busca filtrando de los datos de la própropia entidad, no incluye los campos adicionales.
        /// </summary>
        /// <param name="request"> Request donde viene lo necesario para la búsqueda. </param>
        /// <param name="language"> El lenguaje del usuario para hacer la búsqueda. </param>
        /// <returns> La respuesta al filtrar la búsqueda. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "search?language={language}")]
        SearchInColumnCommand.Response SearchInColumn(SearchInColumnCommand.Request request, string language);

        /// <summary>
        /// Actualiza los datos de la actividad.
        /// </summary>
        /// <param name="id"> El id de la tarea a actualizar. </param>
        /// <param name="request"> La petición a procesar. </param>
        /// <returns> Número cero si no se guardaron cambios, número diferente de cero mayor o igual a uno si se guardaron cambios en la actividad.</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "{id}")]
        UpdateCommand.Response UpdateTask(string id, UpdateCommand.Request request);
    }
}
