using Renlaza.Application.Services.Ci;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
using System;

namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
	/// <summary>
	/// The CI Service layer
	/// </summary>
	public class Ci : AuthenticatedWebServiceBase, ICi
	{
        #region POST

        /// <summary>
        /// Gets the card of a CI.
        /// </summary>
        /// <param name="id">CI identifier.</param>
        /// <param name="projectId">CI's project identifier.</param>
        /// <param name="type">Id relation type.</param>
        /// <param name="criteria">Partial data of the name of a CI</param>
        /// <returns>It returns the card data of the CI.</returns>
        /// <response code="200">Success.</response>        
        /// <response code="400">InvalidCiId: The card identifier provided by a CI is invalid.</response>        
        /// <response code="400">InvalidProjectId: The project identifier provided by a CI is invalid.</response>    
        /// <response code="400">InvalidRelationTypeId: The relation type identifier provided by a CI is invalid.</response>    
        public SearchCiCardCommand.Response SearchCiCard(string id, string projectId, string type, string criteria)
        {
            // Stays null when validation or the command fails, so the caller gets null unless
            // HandleException throws.
            SearchCiCardCommand.Response response = null;
            try
            {
                // Emptiness is checked before parsing so a missing route value reports its own
                // field name rather than a parse failure.
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(projectId, "projectId");
                Validator.NotEmpty(type, "type");
                var request = new SearchCiCardCommand.Request()
                {                    
                    Filter = criteria,
                    Id = Validator.Parse<int>(id, "id"),
                    ProjectId = Validator.Parse<int>(projectId, "projectId"),
                    RelationTypeId = Validator.Parse<int>(type, "type"),
                    RelatedItemType = RenlazaType.BaseTemplate
                };

                // Parsing accepts zero and negatives, so each identifier is range-checked here;
                // the first non-positive one, in this order, decides which error is raised.
                if (request.Id <= 0)
                {
                    throw new ArgumentException("InvalidCiId");
                }
                else if (request.ProjectId <= 0)
                {
                    throw new ArgumentException("InvalidProjectId");
                }
                else if(request.RelationTypeId <= 0)
                {
                    throw new ArgumentException("InvalidRelationTypeId");
                }

                // Only reached once all three identifiers are positive; the related item type is
                // always BaseTemplate.
                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureSearchCiCard", "USDKCiREST", "SearchCiCard");
            }

            return response;
        }

        #endregion
    }
}
