namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
    using Renlaza.Application.Services.Model;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Servicio que contiene los métodos básicos de los datos generalaes de los servicios USD
    /// </summary>
    public class Model : AuthenticatedWebServiceBase, IModel
    {
        #region Métodos GET
        
        /// <summary>
        /// Obtiene los estados de un modelo según el tipo de ítem
        /// </summary>
        /// <param name="id">Identificador del modelo</param>
        /// <param name="itemType">Tipo de item</param>
        /// <param name="stateId">Identificador del estado</param>
        /// <returns>Listado de estados</returns>
        public GetStatesByModelCommand.Response GetStatesByModel(string id, string itemType, string stateId)
        {
            // Starts as an empty response so the caller gets an object, not null, when validation
            // or the send fails and HandleException returns.
            GetStatesByModelCommand.Response result = new GetStatesByModelCommand.Response();
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");
                GetStatesByModelCommand.Request request = new GetStatesByModelCommand.Request { ItemType = Validator.Parse<RenlazaType>(itemType, "itemType"), Id = Validator.Parse<int>(id, "id") };
               
                // Only Incident, ServiceRequest and Requirement are accepted; any other parsed
                // type is turned into an ArgumentException and handled like a validation failure.
                switch (request.ItemType)
                {
                    case RenlazaType.Incident:
                    case RenlazaType.ServiceRequest:
                    case RenlazaType.Requirement:
                        // The state filter is optional: a null or empty stateId leaves StateId
                        // unset, while a non-numeric value fails parsing.
                        if (!string.IsNullOrEmpty(stateId))
                        {
                            request.StateId = Validator.Parse<int>(stateId, "stateId");
                        }
                        result = this.Send<GetStatesByModelCommand.Response>(request);
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }
            }
            catch (Exception ex)
            {
                // Every failure in this method, including a rejected item type, goes through here
                // and the empty response is returned afterwards.
                HandleException(ex, "FailureGetStatesByModel", "USDKModelREST", "GetStatesByModel");
            }

            return result;
        }

        /// <summary>
        /// Obtiene los estados de usuario según el tipo de ítem
        /// </summary>
        /// <param name="id">Identificador</param>
        /// <param name="itemType">Tipo de item</param>
        /// <returns>Listado de estados</returns>
        public GetUserStatesCommand.Response GetUserStates(string id, string itemType)
        {
            // Empty default returned when validation or the send fails.
            GetUserStatesCommand.Response result = new GetUserStatesCommand.Response();
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");
                // Unlike GetStatesByModel, any parsed item type is passed through without
                // restricting it to a set of cases.
                GetUserStatesCommand.Request request = new GetUserStatesCommand.Request { ItemType = Validator.Parse<RenlazaType>(itemType, "itemType"), Id = Validator.Parse<int>(id, "id") };
                result = this.Send<GetUserStatesCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetUserStates", "USDKModelREST", "GetUserStates");
            }

            return result;
        }

       
        #endregion Métodos GET
    }
}
