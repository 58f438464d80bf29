using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using Renlaza.Application.Services.Ci;
using Renlaza.Application.Services.AdditionalFields;
using Renlaza.Application.Services.File;
using Renlaza.Application.Services.Note;
using Renlaza.Application.Services.Category;
using Renlaza.Application.Services.Item;
using AddRelationCommand = Renlaza.Application.Services.Ci.AddRelationCommand;
using DeleteRelationCommand = Renlaza.Application.Services.Ci.DeleteRelationCommand;
using GetRelationsCommand = Renlaza.Application.Services.Ci.GetRelationsCommand;
using GetStatesCommand = Renlaza.Application.Services.Category.GetStatesCommand;
using UpdateCommand = Renlaza.Application.Services.Ci.UpdateCommand;

namespace Renlaza.Rest.API.Services
{  
    /// <summary>
    /// Contract for the Ci REST service.
    /// </summary>
    [ServiceContract]
    public interface ICiREST
    {
        /// <summary>
        /// Method for the active ci in a Ci REST service.
        /// </summary>
        /// <param name="id">The ci identifier.</param>
        /// <returns>The response of the active ci</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}/active")]
        ActiveCiCommand.Response ActiveCi(string id);

        /// <summary>
        /// Method for the add ci in a Ci REST service.
        /// </summary>
        /// <param name="request">The add ci request</param>
        /// <returns>The response of the add ci</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "")]
        Renlaza.Application.Services.Ci.AddCommand.Response AddCi(Renlaza.Application.Services.Ci.AddCommand.Request request);

        /// <summary>
        /// Method for the add components ci in a Ci REST service.
        /// </summary>
        /// <param name="id">The ci identifier.</param>
        /// <param name="request">The add components request dto</param>
        /// <returns>The response of the add components ci</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/components")]
        AddComponentCommand.Response AddComponent(string id, AddComponentCommand.Request request);

        /// <summary>
        /// Method for the add notes in a ci REST service.
        /// </summary>
        /// <param name="id">The ci identifier.</param>
        /// <param name="request">The add notes request dto</param>
        /// <returns>The response of the add note in ci</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/note")]
        Renlaza.Application.Services.Note.AddCommand.Response AddNote(string id, Renlaza.Application.Services.Note.AddCommand.Request request);

        /// <summary>
        /// Method for the add relations in a ci REST service.
        /// </summary>
        /// <param name="id">The ci identifier.</param>
        /// <param name="request">The RelationTypeId and relatedItemId</param>
        /// <returns>The response of the add relations in ci</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/relation")]
        AddRelationCommand.Response AddRelation(string id, AddRelationCommand.Request request);

        /// <summary>
        /// Method to associate an user in a Ci REST service
        /// </summary>
        /// <param name="id">Ci id</param>
        /// <param name="userId">User id</param>
        /// <returns>Response with asociation result</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/users/{userId}")]
        AssociateUserCommand.Response AssociateUser(string id, string userId);

        /// <summary>
        /// Method to clone a ci 
        /// </summary>
        /// <param name="id">The ci id</param>
        /// <param name="request">The Clone request </param>
        /// <returns>Response with the new ci clone</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT", 
            UriTemplate = "{id}/clone")]
        CloneCiCommand.Response CloneCi(string id, CloneCiCommand.Request request);

        /// <summary>
        /// Compare the differences between a baseline to original ci of an indicated baseline
        /// </summary>
        /// <param name="request">CI id in the request</param>
        /// <returns>Response with existing differences</returns>
        [OperationContract]
        [WebInvoke(Method ="POST",
            UriTemplate = "compare")]
        CompareBaseLineCommand.Response CompareBaseLine(CompareBaseLineCommand.Request request);

        /// <summary>
        /// Method for the delete a ci in a Ci REST service.
        /// </summary>
        /// <param name="id">Ci identifier</param>
        /// <param name="request">The request</param>
        /// <returns>Response with delete result</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE",
            UriTemplate = "{id}")]
        Renlaza.Application.Services.Ci.DeleteCommand.Response DeleteCi(string id, Renlaza.Application.Services.Ci.DeleteCommand.Request request);

        /// <summary>
        /// Method for the delete relations in a Ci REST service.
        /// </summary>
        /// <param name="id">The ci identifier.</param>
        /// <param name="relatedItemType">the related item type</param>
        /// <param name="relatedItemId">The related item identifier.</param>
        /// <param name="relationTypeId">the relation type identifier</param>
        /// <param name="isReverse">is reverse relation</param>
        /// <returns>The response of the delete relations in ci</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE",
            UriTemplate = "{id}/{relatedItemType}/{relatedItemId}/relation?relationTypeId={relationTypeId}&isReverse={isReverse}")]
        DeleteRelationCommand.Response DeleteRelation(string id, string relatedItemType, string relatedItemId, string relationTypeId, string isReverse);

        /// <summary>
        /// Method to disassociate an user in a Ci REST service
        /// </summary>
        /// <param name="id">Ci id</param>
        /// <param name="userId">User id</param>
        /// <returns>The response of the delete user in ci</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE",
            UriTemplate = "{id}/users/{userId}")]
        DisassociateUserCommand.Response DisassociateUser(string id, string userId);

        /// <summary>
        /// Method for obtaining additional fields of Ci.
        /// </summary>
        /// <param name="request">The ci identifier.</param>
        /// <returns>The response of the additional fields ci</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "additionalfields")]
        GetAdditionalsFieldsCommand.Response GetAdditionalFields(GetAdditionalsFieldsCommand.Request request);

        /// <summary>
        /// Method to get the users by ci
        /// </summary>
        /// <param name="id">The id of ci</param>
        /// <param name="projectId">The id of asociation project</param>
        /// <returns>Response with the ci associated users</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/projects/{projectId}/users")]
        GetAssociateUsersCommand.Response GetAssociatedUsers(string id, string projectId);

        /// <summary>
        /// Method for get the list of categories by item type
        /// </summary>
        /// <returns>Response with categories list</returns>
        [OperationContract]
        [WebGet(UriTemplate = "categories")]
        GetCategoryByItemTypeCommand.Response GetCategories();

        /// <summary>
        /// Method for get the list of verbs of relation
        /// </summary>
        /// <param name="relatedItemType">The related item type </param>
        /// <param name="language">Language of the installed</param>
        /// <returns>The verbs of causle relation by item type</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{relatedItemType}/relations/causes?language={language}")]
        GetCausesRelationCommand.Response GetCausesOfRelation(string relatedItemType, string language);

        /// <summary>
        /// Method for obtaining additional fields integration of Ci.
        /// </summary>
        /// <param name="categoryId">The categoryId</param>
        /// <param name="ciId">The ciId</param>
        /// <returns>The response of the additional fields ci</returns>
        [OperationContract]
        [WebGet(UriTemplate = "category/{categoryId}/additionalfields?ciId={ciId}")]
        GetCiAdditionalsFieldsCommand.Response GetAdditionalFieldsIntegration(string categoryId, string ciId);

        /// <summary>
        /// Method for get the list of causes of relation
        /// </summary>
        /// <param name="language">Language of the installed</param>
        /// <returns>The list of items</returns>
        [OperationContract]
        [WebGet(UriTemplate = "relate/type/list?language={language}")]
        GetItemTypeToRelateCommand.Response GetCiRelationType(string language);

        /// <summary>
        /// Method to get the list of componentes of Ci
        /// </summary>
        /// <param name="id">The identifier of the Ci</param>
        /// <returns>Response with list of components</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/components")]
        GetComponentsCommand.Response GetComponents(string id);

        /// <summary>
        /// Method to get the zero depreciation date by ci and categoryid
        /// </summary>
        /// <param name="id">The ci id</param>
        /// <param name="request">The depreciation request</param>
        /// <returns>Response with the date depreciation to zero</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/depreciation")]
        GetDepreciationCommand.Response GetDepreciation(string id, GetDepreciationCommand.Request request);

        /// <summary>
        /// Method for get the details of a Ci
        /// </summary>
        /// <param name="id">The identifier of the CI</param>
        /// <param name="baseLineId">the baseline if exists</param>
        /// <param name="language">the language</param>
        /// <returns>The details of a Ci</returns>
        [OperationContract]
        [WebGet(UriTemplate = "?id={id}&language={language}&baseLineId={baseLineId}")]
        GetDetailCommand.Response GetDetail(string id, string baseLineId, string language);

        /// <summary>
        /// Method for obtaining the files of a CI.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="itemType">The type of item.</param>
        /// <param name="uploadType">The upload type.</param>
        /// <param name="additionalFieldId">The additional field id.</param>
        /// <returns>The response of the files ci</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/type/{itemType}/files?uploadType={uploadType}&additionalFieldId={additionalFieldId}")]
        GetFilesCommand.Response GetFiles(string id, string itemType, string uploadType, string additionalFieldId);

        /// <summary>
        /// Method for obtaining the f6 history of a Ci
        /// </summary>
        /// <param name="id">The Ci identifier.</param>
        /// <param name="isClosed">Is closed.</param>
        /// <param name="consoleType">The console type.</param>
        /// <param name="language">The language.</param>
        /// <returns>The response of the f6 ci</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/history/list?isClosed={isClosed}&consoleType={consoleType}&language={language}")]
        GetCommand.Response GetHistory(string id, string isClosed, string consoleType, string language);

        /// <summary>
        /// Method to get the image
        /// </summary>
        /// <param name="imageId">Image Id.</param>
        /// <returns>Stream with the image</returns>
        [OperationContract]
        [WebGet(UriTemplate = "image/{imageId}")]
        Task<Stream> GetImage(string imageId);

        /// <summary>
        /// Method for get a list of ci with filters
        /// </summary>
        /// <param name="request">The request object</param>
        /// <returns>The list of Ci</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "list")]
        GetCIsCommand.Response GetList(GetCIsCommand.Request request);

        /// <summary>
        /// Method for get PC browser URL
        /// </summary>
        /// <param name="id">CI Id</param>
        /// <returns>Response with the url</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/integration/url")]
        GetPcBrowserCommand.Response GetPcBrowser(string id);

        /// <summary>
        /// Gets qr string  
        /// </summary>
        /// <param name="request">Request with parameters</param>
        /// <response>Response with qr string</response> 
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "QR")]
        GenerateQRCommand.Response GetQR(GenerateQRCommand.Request request);

        /// <summary>
        /// Method for obtaining the relations list of CI.
        /// </summary>
        /// <param name="id">The item identifier.</param>
        /// <param name="relatedType">The related type</param>
        /// <param name="relatedItemType">The related item type.</param>
        /// <param name="repository">The repository.</param>
        /// <param name="relationTypeId">The relation type identifier.</param>
        /// <param name="isReverse">Verify if the relation is reverse.</param>
        /// <param name="baseLineId">Base line id</param>
        /// <param name="language">The language.</param>
        /// <returns>The response of the relations list ci</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{relatedType}/relations/list?relatedItemType={relatedItemType}&repository={repository}&relationTypeId={relationTypeId}&isReverse={isReverse}&baseLineId={baseLineId}&language={language}")]
        GetRelationsCommand.Response GetRelations(string id, string relatedType, string relatedItemType, string repository, string relationTypeId, string isReverse, string baseLineId, string language);

        /// <summary>
        /// Method for get the list of states by specific ci
        /// </summary>
        /// <param name="categoryId">The category id</param>
        /// <param name="initialStateId">The initital state id</param>
        /// <returns>Response with states list</returns>
        [OperationContract]
        [WebGet(UriTemplate = "category/{categoryId}/states?initialState={initialStateId}")]
        GetStatesCommand.Response GetStatesByCategory(string categoryId, string initialStateId);

        /// <summary>
        /// Method for get the graph url of relations
        /// </summary>
        /// <param name="id">The Ci id</param>
        /// <param name="itemType">The item type </param>
        /// <param name="relatedItemType">The related item type</param>
        /// <returns>Response with the graph url</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/itemtype/{itemType}/relateditemType/{relatedItemType}/graphurl")]
        GetURLRelationsCommand.Response GetGraphURL(string id, string itemType, string relatedItemType);

        /// <summary>
        /// Method for the inactive a ci in a Ci REST service.
        /// </summary>
        /// <param name="id">The ci identifier.</param>
        /// <returns>The response of the inactive a ci</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}/inactive")]
        InactiveCiCommand.Response InactiveCi(string id);

        /// <summary>
        /// Method for the open ci in a Ci REST service.
        /// </summary>
        /// <param name="id">The ci identifier.</param>
        /// <returns>The response of the open ci</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}/open")]
        OpenCiCommand.Response OpenCi(string id);

        /// <summary>
        /// Method to reasign a ci responsible by another service.
        /// </summary>
        /// <param name="id">The ci id</param>
        /// <param name="responsibleId">The responsible id</param>
        /// <returns>Result to re-asingment an Ci</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}/responsible/{responsibleId}/reasign")]
        ReAsignResponsibleCommand.Response ReAsignResponsible(string id, string responsibleId);

        /// <summary>
        /// Method to restore Baseline
        /// </summary>
        /// <param name="id">The CI id</param>
        /// <returns>The Result Response</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}/restore")]
        RestoreBaseLineCommand.Response RestoreBaseLine(string id);

        /// <summary>
        /// Method for obtaining the list of ci.
        /// </summary>
        /// <param name="id">The baseline identifier</param>
        /// <param name="projectId">The Project id</param>
        /// <param name="cause">The cause of the search</param>
        /// <param name="criteria">The criteria search</param>
        /// <returns>The response of the search ci</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/project/{projectId}/cause/{cause}/search?criteria={criteria}")]
        SearchCiCommand.Response SearchCi(string id, string projectId, string cause, string criteria);

        /// <summary>
        /// Method for the search document in a Ci REST service.
        /// </summary>
        /// <param name="id">The ci identifier</param>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="documents">The documents of the search</param>
        /// <param name="criteria">The of the command</param>
        /// <returns>The response of the search document</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{documents}/search?projectId={projectId}&criteria={criteria}")]
        SearchDocumentsCommand.Response SearchDocuments(string id, string projectId, string documents, string criteria);

        /// <summary>
        /// Method for the modify an Ci in a Ci REST service.
        /// </summary>
        /// <param name="id">The ci identifier.</param>
        /// <param name="request">The ci request</param>
        /// <returns>The response of the modify an ci</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}")]
        UpdateCommand.Response UpdateCi(string id, UpdateCommand.Request request);
    }
}
