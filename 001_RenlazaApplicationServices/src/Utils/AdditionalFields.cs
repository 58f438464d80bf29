namespace Renlaza.Application.Services.Utils
{
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
	using Renlaza.ASMS.Interfaces;
	using System;
	using System.Collections.Generic;

    /// <summary>
    /// Campos adiccionales
    /// </summary>
    public static class AdditionalFields
    {
        /// <summary>
        /// Obtiene la lista de campos adicionales para las entradas de una solicitud
        /// </summary>
        /// <param name="itemId">Identificador de la solicitud</param>
        /// <param name="modelId">Identificador del modelo</param>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="statusId">Identificador del estado</param>
        /// <param name="itemType">Tipo del campo adicional(personas, solicitudes, activos, entradas de base de conocimiento)</param>
        /// <param name="consoleType">Tipo de consola</param>
        /// <returns>Lista de campos adicionales para la entrada</returns>
        public static List<FieldDataInfo> Get(int? itemId, int? modelId, int? projectId, int? statusId, RenlazaType itemType, RenlazaConsoleType consoleType)
        {
            // Model takes precedence over project; with neither set the call throws instead of
            // returning an empty list.
            var fieldService = Factory.Resolve<IFields>();

            List<FieldDataInfo> list = null;

            if (itemId.HasValue)
            {
                if (modelId.HasValue)
                {
                    // statusId.Value throws InvalidOperationException when statusId is null, so a
                    // status is required on every branch.
                    list = fieldService.ListItemDatabyModel(itemId.Value, itemType, modelId.Value, statusId.Value, consoleType);
                }
                else if (projectId.HasValue)
                {
                    list = fieldService.ListItemDatabyProject(itemId.Value, itemType, projectId.Value, statusId.Value, consoleType);
                }
                else
                {
                    // An existing item still needs a model or project to scope its fields.
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
            }
            else
            {
                // Without an item id the field definitions are listed with no stored values, as
                // for a new request.
                if (modelId.HasValue)
                {
                    list = fieldService.ListDatabyModel(itemType, modelId.Value, statusId.Value, consoleType);
                }
                else if (projectId.HasValue)
                {
                    list = fieldService.ListDatabyProject(itemType, projectId.Value, statusId.Value, consoleType);
                }
                else
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
            }

            // Never null here: every path either assigns the service result or throws.
            return list;
        }
    }
}
