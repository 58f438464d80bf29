using System;
using System.Linq;
using Renlaza.Common.Entities;
using Renlaza.Common.Security;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.View;
using Renlaza.ASMS.Entities;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Vistas
    /// </summary>
    public class ViewREST : AuthenticatedWebServiceBase,  IViewREST
    {
        #region [ IViewREST ]

        /// <summary>
        /// Obtiene las columnas acorde a la configuración de vistas
        /// </summary>
        /// <param name="Id">Parámetro que identifica la vista</param>
        /// <param name="ItemType">Parámetro que identifica el tipo de vista (Incident, Change, Service Request)</param>
        public GetColumnsCommand.Response GetColumns(string id, string itemType)
        {
            // Stays null when any step throws, so after HandleException the caller gets null
            // unless HandleException itself rethrows.
            GetColumnsCommand.Response response = null;
            try
            {
                // Both values are checked for emptiness before parsing, so a missing value reports
                // its own name rather than a parse failure.
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(itemType, "ItemType");
                var request = new GetColumnsCommand.Request
                {
                    ViewId = Validator.Parse<int>(id, "Id"),
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType"),
                };

                // ParseEnum accepts numeric strings, so an undefined number like "99" can parse;
                // this check rejects values outside RenlazaType.
                Validator.EnumDefined<RenlazaType>(request.ItemType, "ItemType");
                response = Send(request);
            }
            catch (Exception ex)
            {
                // The three strings are the resource key, class name and method name that
                // HandleException receives for this failure.
                HandleException(ex, "FailureGetColumns", "ViewREST", "GetColumns");
            }

            return response;
        }

        /// <summary>
        /// Obtiene los items por tablero empleando los filtros personalizados por el usuario
        /// </summary>
        /// <param name="id">Parámetro que identifica la vista (Listado, Kanban, Calendario, etc.)</param>
        /// <param name="Board">Parámetro que debe toma los valores Category, Priority, Program o State</param>
        /// <param name="request">Datos correspondientes a filtros, paginación y orden</param>
        public GetItemCounterCommand.Response GetItemsCount(string id, string board, GetItemCounterCommand.Request request)
        {
            GetItemCounterCommand.Response response = null;
            try
            {

                // Unlike GetItemsByBoard, a null body is allowed here and replaced with an empty
                // request, so only id and board are mandatory.
                if (string.IsNullOrEmpty(id))
                    throw new ArgumentException("IdIsRequired");

                /// Se inicializa el request a traves de la clase request en caso de que el objeto se
                /// reciba como nulo
                if (request == null)
                    request = new GetItemCounterCommand.Request();

                // Id and BoardId are always overwritten from the route values, so any Id or
                // BoardId sent in the body is ignored.
                request.Id = Validator.Parse<int>(id, "Id");

                if (string.IsNullOrEmpty(board))
                    throw new ArgumentException("BoardIsRequired");
                request.BoardId = Validator.ParseEnum<GetItemCounterCommand.Board>(board, "Board");
                // Board values are limited to the defined members of GetItemCounterCommand.Board,
                // not just anything that parses.
                Validator.EnumDefined<GetItemCounterCommand.Board>(request.BoardId, "Board");

                response = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetItemsCount", "ViewREST", "GetItemsCount");
            }

            return response;
        }

        /// <summary>
        /// Método que se encarga de obtener los elementos contenidos dentro de un tablero especifico
        /// </summary>
        /// <param name="id">Parámetro que identifica la vista</param>
        /// <param name="Board">Parámetro que debe toma los valores Category, Priority, Program o State</param>
        /// <param name="request">Datos correspondientes a filtros, paginación y orden</param>
        public GetItemsByBoardCommand.Response GetItemsByBoard(string id, string board, string genericId, GetItemsByBoardCommand.Request request)
        {
            GetItemsByBoardCommand.Response response = null;
            try
            {

                // The body is required here because paging and ordering come from it; a null body
                // fails instead of being defaulted.
                if (string.IsNullOrEmpty(id))
                    throw new ArgumentException("IdIsRequired");

                if (request == null)
                    throw new ArgumentException("RequestNeedsSomeArguments");

                // Ordering falls back to the Id column when the client gives no column.
                if (string.IsNullOrEmpty(request.ColumnOrder))
                    request.ColumnOrder = "Id";

                // PageSize 0 (the int default when the body omits it) becomes 10; negative values
                // are passed on unchanged.
                if (request.PageSize.Equals(0))
                    request.PageSize = 10;

                // Id parsing happens after the paging defaults, so a bad id still fails the whole
                // call; the order only matters for the mutations to the request.
                request.Id = Validator.Parse<int>(id, "Id");

                if (string.IsNullOrEmpty(board))
                    throw new ArgumentException("BoardIsRequired");
                request.Board = Validator.ParseEnum<GetItemsByBoardCommand.Board>(board, "Board");
                Validator.EnumDefined<GetItemsByBoardCommand.Board>(request.Board, "Board");


                // GenericId has no emptiness check, so a missing or empty value fails inside
                // Validator.Parse and is reported as "GenericId".
                request.GenericId = Validator.Parse<int>(genericId, "GenericId");


                response = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetItemsByBoard", "ViewREST", "GetItemsByBoard");
            }

            return response;
        }

        /// <summary>
        /// Método que se encarga de obtener la cantidad de elementos agrupados por  los filtros requeridos
        /// </summary>
        /// <param name="id">Parámetro que identifica la vista</param>
        /// <param name="Board">Parámetro que debe toma los valores Category, Priority, Program o State</param>
        /// <param name="GroupBy">Parámetro que debe tomar los valores Category, Priority, Program o State</param>
        /// <param name="request">Datos correspondientes a filtros, paginación y orden</param>
        public GetItemsByGroupCounterCommand.Response GetItemsByGroupingCount(string id, string board, string groupBy, string genericId, GetItemsByGroupCounterCommand.Request request)
        {
            GetItemsByGroupCounterCommand.Response response = null;
            try
            {

                // Same validation order as GetItemsByBoard, plus a mandatory GroupBy.
                if (string.IsNullOrEmpty(id))
                    throw new ArgumentException("IdIsRequired");

                if (request == null)
                    throw new ArgumentException("RequestNeedsSomeArguments");

                if (string.IsNullOrEmpty(request.ColumnOrder))
                    request.ColumnOrder = "Id";

                if (request.PageSize.Equals(0))
                    request.PageSize = 10;

                request.Id = Validator.Parse<int>(id, "Id");

                if (string.IsNullOrEmpty(board))
                    throw new ArgumentException("BoardIsRequired");
                request.Board = Validator.ParseEnum<GetItemsByGroupCounterCommand.Board>(board, "Board");
                Validator.EnumDefined<GetItemsByGroupCounterCommand.Board>(request.Board, "Board");

                if (string.IsNullOrEmpty(groupBy))
                    throw new ArgumentException("GroupByIsRequired");
                request.GroupBy = Validator.ParseEnum<GetItemsByGroupCounterCommand.Group>(groupBy, "GroupBy");
                // GroupBy is limited to defined members of GetItemsByGroupCounterCommand.Group.
                Validator.EnumDefined<GetItemsByGroupCounterCommand.Group>(request.GroupBy, "GroupBy");

                request.GenericId = Validator.Parse<int>(genericId, "GenericId");


                response = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetItemsByGroupingCount", "ViewREST", "GetItemsByGroupingCount");
            }

            return response;
        }

        /// <summary>
        /// Método que se encarga de obtener los seriviCios separados por filtros
        /// </summary>
        /// <param name="id">Parámetro que identifica la vista</param>
        /// <param name="Board">Parámetro que debe toma los valores Category, Priority, Program o State</param>
        /// <param name="GroupBy">Parámetro que debe tomar los valores Category, Priority, Program o State</param>
        /// <param name="request">Datos correspondientes a filtros, paginación y orden</param>
        public GetItemsByGroupingCommand.Response GetItemsByGrouping(string id, string board, string groupBy, string genericId, GetItemsByGroupingCommand.Request request)
        {
            GetItemsByGroupingCommand.Response response = null;
            try
            {

                // Mirrors GetItemsByGroupingCount but returns the grouped items instead of their
                // counts.
                if (string.IsNullOrEmpty(id))
                    throw new ArgumentException("IdIsRequired");

                if (request == null)
                    throw new ArgumentException("RequestNeedsSomeArguments");

                if (string.IsNullOrEmpty(request.ColumnOrder))
                    request.ColumnOrder = "Id";

                if (request.PageSize.Equals(0))
                    request.PageSize = 10;

                request.Id = Validator.Parse<int>(id, "Id");

                if (string.IsNullOrEmpty(board))
                    throw new ArgumentException("BoardIsRequired");
                request.Board = Validator.ParseEnum<GetItemsByGroupingCommand.Board>(board, "Board");
                Validator.EnumDefined<GetItemsByGroupingCommand.Board>(request.Board, "Board");

                if (string.IsNullOrEmpty(groupBy))
                    throw new ArgumentException("GroupByIsRequired");
                request.GroupBy = Validator.ParseEnum<GetItemsByGroupingCommand.Group>(groupBy, "GroupBy");
                Validator.EnumDefined<GetItemsByGroupingCommand.Group>(request.GroupBy, "GroupBy");

                request.GenericId = Validator.Parse<int>(genericId, "GenericId");

                response = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetItemsByGrouping", "ViewREST", "GetItemsByGrouping");
            }

            return response;
        }

        /// <summary>
        /// Método que se encarga de obtener los seriviCios en la vista resumen
        /// </summary>
        /// <param name="id">Parámetro que identifica la vista</param>
        /// <param name="GroupBy">Parámetro que debe tomar los valores Category, Priority, Program o State</param>
        /// <param name="request">Datos correspondientes a filtros, paginación y orden</param>

        public GetItemsCountBannerCommand.Response GetItemsCountBanner(string id, string groupBy, GetItemsCountBannerCommand.Request request)
        {
            GetItemsCountBannerCommand.Response response = null;
            try
            {
                // This method has no IdIsRequired check; an empty id is only caught by
                // Validator.Parse, reported as "Id".
                if (request == null)
                    throw new ArgumentException("RequestNeedsSomeArguments");

                if (string.IsNullOrEmpty(request.ColumnOrder))
                    request.ColumnOrder = "Id";

                if (request.PageSize.Equals(0))
                    request.PageSize = 10;

                // There is no board parameter; only id and groupBy come from the route.
                request.Id = Validator.Parse<int>(id, "Id");

                if (string.IsNullOrEmpty(groupBy))
                    throw new ArgumentException("GroupByIsRequired");
                request.GroupBy = Validator.ParseEnum<GetItemsCountBannerCommand.Group>(groupBy, "GroupBy");
                Validator.EnumDefined<GetItemsCountBannerCommand.Group>(request.GroupBy, "GroupBy");

                response = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetItemsCountBanner", "ViewREST", "GetItemsCountBanner");
            }

            return response;
        }

        #endregion
    }
}
