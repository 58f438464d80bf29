/*
 * Looks up a named catalog through GetCatalogCommand and turns each entry into a
 * ComboStringElement, with the entry name as Field and its id as text in Value. For example, Id 3
 * with Name "High" becomes Field "High" and Value "3". Failures go to
 * WebServiceBase.HandleException under USDKCatalogREST.
 */
namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
    using System;
    using System.Collections.Generic;
    using Renlaza.Application.Services.Catalog;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
    using Renlaza.Common.Util;
    using Renlaza.Application.Services.Model;
    using Renlaza.ASMS.Entities;

    /// <summary>
    /// Metodos de catalogos
    /// </summary>
    public class Catalog : AuthenticatedWebServiceBase, ICatalog
    {
        /// <summary>
        /// Obtiene un catalogo especifico
        /// </summary>
        /// <param name="name">nombre del catalogo</param>
        /// <returns>Listado con informacion del catalogo</returns>
        public List<ComboStringElement> GetCatolog(string name)
        {
            // The list starts empty, so a completed catch returns an empty list.
            List<ComboStringElement> lista = new List<ComboStringElement>();
            GetCatalogCommand.Response tmpResponse = null;
            try
            {
                // Empty names are rejected before any command is sent.
                Validator.NotEmpty(name, "name");

                var request = new GetCatalogCommand.Request();
                request.CatalogName = name;
                tmpResponse = this.Send<GetCatalogCommand.Response>(request);

                // Only a null response is skipped; Count is not consulted here, and every Data
                // entry is mapped.
                if (tmpResponse != null)
                {
                    foreach (var item in tmpResponse.Data)
                    {
                        ComboStringElement tmpItem = new ComboStringElement();
                        tmpItem.Field = item.Name;
                        tmpItem.Value = item.Id.ToString();
                        lista.Add(tmpItem);
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetCatalog", "USDKCatalogREST", "GetCatalog");
            }

            return lista;
        }
    }
}
