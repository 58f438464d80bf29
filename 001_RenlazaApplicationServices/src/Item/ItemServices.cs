/*
 * Maps every item command's MediatR handler interface to its concrete Handler class in a Unity
 * container, so a resolve of IRequestHandler<X.Request, X.Response> returns an X.Handler. Register
 * has to run on the container before any of these requests is dispatched through it, or no handler
 * can be resolved. No lifetime manager is passed, so Unity's default transient lifetime applies
 * and each resolve creates a new handler instance. UpdateCommand.Handler, defined in this
 * document, is registered through the same call pattern as the rest.
 */
using Renlaza.ASMS.Business;
using MediatR;


namespace Renlaza.Application.Services.Item
{
    using Unity;

    /// <summary>
    /// Provee los servicios de items registrados en el contenedor de Unity
    /// </summary>
    public static class ItemServices
    {
        /// <summary>
        /// Registra Handlers items
        /// </summary>
        /// <param name="container">Instancia de Unity</param>
        public static void Register(IUnityContainer container)
        {
            // Unity's generic RegisterType<TFrom, TTo> requires TTo to derive from or implement
            // TFrom. A Handler whose declared interface does not match the Request and Response
            // pair written here therefore fails to compile, rather than failing at resolve time.
            container.RegisterType<IRequestHandler<AddCommand.Request, AddCommand.Response>, AddCommand.Handler>();
            container.RegisterType<IRequestHandler<AddRelationCommand.Request, AddRelationCommand.Response>, AddRelationCommand.Handler>();
            container.RegisterType<IRequestHandler<AddVoteCommand.Request, AddVoteCommand.Response>, AddVoteCommand.Handler>();
            container.RegisterType<IRequestHandler<ConvertCommand.Request, ConvertCommand.Response>, ConvertCommand.Handler>();
            container.RegisterType<IRequestHandler<DeleteCommand.Request, DeleteCommand.Response>, DeleteCommand.Handler>();
            container.RegisterType<IRequestHandler<DeleteRelationCommand.Request, DeleteRelationCommand.Response>, DeleteRelationCommand.Handler>();
            container.RegisterType<IRequestHandler<ExportExcelCommand.Request, ExportExcelCommand.Response>, ExportExcelCommand.Handler>();
            container.RegisterType<IRequestHandler<GetActiveTasksCommand.Request, GetActiveTasksCommand.Response>, GetActiveTasksCommand.Handler>();
            container.RegisterType<IRequestHandler<GetCategoryByItemTypeCommand.Request, GetCategoryByItemTypeCommand.Response>, GetCategoryByItemTypeCommand.Handler>();
            container.RegisterType<IRequestHandler<GetCategoryByServiceCommand.Request, GetCategoryByServiceCommand.Response>, GetCategoryByServiceCommand.Handler>();
            container.RegisterType<IRequestHandler<GetCausesRelationCommand.Request, GetCausesRelationCommand.Response>, GetCausesRelationCommand.Handler>();
            container.RegisterType<IRequestHandler<GetCountSimilarItemsCommand.Request, GetCountSimilarItemsCommand.Response>, GetCountSimilarItemsCommand.Handler>();
            container.RegisterType<IRequestHandler<GetDescriptionCommand.Request, GetDescriptionCommand.Response>, GetDescriptionCommand.Handler>();
            // The order of the calls has no effect on lookup, because each one is keyed by a
            // distinct interface type. Registering the same interface a second time without a name
            // would replace the earlier mapping.
            container.RegisterType<IRequestHandler<AddEffortCommand.Request, AddEffortCommand.Response>, AddEffortCommand.Handler>();
            container.RegisterType<IRequestHandler<GetItemsCommand.Request, GetItemsCommand.Response>, GetItemsCommand.Handler>();
            container.RegisterType<IRequestHandler<GetItemsByClientCommand.Request, GetItemsByClientCommand.Response>, GetItemsByClientCommand.Handler>();
            container.RegisterType<IRequestHandler<GetItemFromAnotherItemCommand.Request, GetItemFromAnotherItemCommand.Response>, GetItemFromAnotherItemCommand.Handler>();
            container.RegisterType<IRequestHandler<GetItemFromEventCommand.Request, GetItemFromEventCommand.Response>, GetItemFromEventCommand.Handler>();
            container.RegisterType<IRequestHandler<GetItemFromTemplateCommand.Request, GetItemFromTemplateCommand.Response>, GetItemFromTemplateCommand.Handler>();
            container.RegisterType<IRequestHandler<GetItemTypeToRelateCommand.Request, GetItemTypeToRelateCommand.Response>, GetItemTypeToRelateCommand.Handler>();
            container.RegisterType<IRequestHandler<GetMailTemplatesCommand.Request, GetMailTemplatesCommand.Response>, GetMailTemplatesCommand.Handler>();
            container.RegisterType<IRequestHandler<GetModelByCategoryCommand.Request, GetModelByCategoryCommand.Response>, GetModelByCategoryCommand.Handler>();
            // This handler's response type is ItemObject rather than a nested Response, so MediatR
            // finds it only if GetObjectCommand.Request is declared as IRequest of that same
            // ItemObject type. The full namespace pins the registration to
            // Application.Services.Entities.ItemObject.
            container.RegisterType<IRequestHandler<GetObjectCommand.Request, Application.Services.Entities.ItemObject>, GetObjectCommand.Handler>();
            container.RegisterType<IRequestHandler<GetPreviousProcessVotingCommand.Request, GetPreviousProcessVotingCommand.Response>, GetPreviousProcessVotingCommand.Handler>();
            container.RegisterType<IRequestHandler<GetProcessVotingCommand.Request, GetProcessVotingCommand.Response>, GetProcessVotingCommand.Handler>();
            container.RegisterType<IRequestHandler<GetProgressCommand.Request, GetProgressCommand.Response>, GetProgressCommand.Handler>();
            container.RegisterType<IRequestHandler<GetQsSurveyCommand.Request, GetQsSurveyCommand.Response>, GetQsSurveyCommand.Handler>();
            container.RegisterType<IRequestHandler<GetReassignmentReasonsCommand.Request, GetReassignmentReasonsCommand.Response>, GetReassignmentReasonsCommand.Handler>();
            container.RegisterType<IRequestHandler<GetRelationsCommand.Request, GetRelationsCommand.Response>, GetRelationsCommand.Handler>();
            container.RegisterType<IRequestHandler<GetResponsibleCommand.Request, GetResponsibleCommand.Response>, GetResponsibleCommand.Handler>();
            container.RegisterType<IRequestHandler<GetStateCommand.Request, GetStateCommand.Response>, GetStateCommand.Handler>();
            container.RegisterType<IRequestHandler<GetStatesCommand.Request, GetStatesCommand.Response>, GetStatesCommand.Handler>();
            container.RegisterType<IRequestHandler<GetRiskAnswerCommand.Request, GetRiskAnswerCommand.Response>, GetRiskAnswerCommand.Handler>();
            container.RegisterType<IRequestHandler<GetSimilarItemsCommand.Request, GetSimilarItemsCommand.Response>, GetSimilarItemsCommand.Handler>();
            container.RegisterType<IRequestHandler<GetSurveysCommand.Request, GetSurveysCommand.Response>, GetSurveysCommand.Handler>();
            container.RegisterType<IRequestHandler<GetTemplatesCommand.Request, GetTemplatesCommand.Response>, GetTemplatesCommand.Handler>();
            container.RegisterType<IRequestHandler<GetTimesSlaCommand.Request, GetTimesSlaCommand.Response>, GetTimesSlaCommand.Handler>();
            container.RegisterType<IRequestHandler<GetTypesCommand.Request, GetTypesCommand.Response>, GetTypesCommand.Handler>();
            // This registration is separate from the HasPendingTask method that
            // UpdateCommand.Handler calls on the IItems business object. Removing it affects only
            // requests sent as HasPendingTaskCommand.
            container.RegisterType<IRequestHandler<HasPendingTaskCommand.Request, HasPendingTaskCommand.Response>, HasPendingTaskCommand.Handler>();
            container.RegisterType<IRequestHandler<HasSurveysPendingCommand.Request, HasSurveysPendingCommand.Response>, HasSurveysPendingCommand.Handler>();
            container.RegisterType<IRequestHandler<HasSurveyCommand.Request, HasSurveyCommand.Response>, HasSurveyCommand.Handler>();
            container.RegisterType<IRequestHandler<ItemCanClosedCommand.Request, ItemCanClosedCommand.Response>, ItemCanClosedCommand.Handler>();
            container.RegisterType<IRequestHandler<ItemCanEditedCommand.Request, ItemCanEditedCommand.Response>, ItemCanEditedCommand.Handler>();
            container.RegisterType<IRequestHandler<ItemsQuickManagementCommand.Request, ItemsQuickManagementCommand.Response>, ItemsQuickManagementCommand.Handler>();
            container.RegisterType<IRequestHandler<OpenItemCommand.Request, OpenItemCommand.Response>, OpenItemCommand.Handler>();
            container.RegisterType<IRequestHandler<ReassignmentItemCommand.Request, ReassignmentItemCommand.Response>, ReassignmentItemCommand.Handler>();
            container.RegisterType<IRequestHandler<SearchInColumnCommand.Request, SearchInColumnCommand.Response>, SearchInColumnCommand.Handler>();
            container.RegisterType<IRequestHandler<SearchItemsCommand.Request, SearchItemsCommand.Response>, SearchItemsCommand.Handler>();
            container.RegisterType<IRequestHandler<SearchQuickManagementCommand.Request, SearchQuickManagementCommand.Response>, SearchQuickManagementCommand.Handler>();
            // The UpdateCommand.Handler registered here is the update path defined in
            // UpdateCommand.cs.
            container.RegisterType<IRequestHandler<UpdateCommand.Request, UpdateCommand.Response>, UpdateCommand.Handler>();
        }
    }
}
