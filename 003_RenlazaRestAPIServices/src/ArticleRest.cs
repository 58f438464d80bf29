/*
 * Exposes the knowledge-base article operations over REST. Each public method takes route strings
 * or a request body, checks required values, and parses text into typed fields, often
 * underscore-prefixed copies beside the raw strings. It fixes server-side values such as the item
 * type, then passes the request to Send, inherited from AuthenticatedWebServiceBase, and returns
 * its response. Every method catches any exception and passes it to HandleException with a message
 * key, the class name and an operation name. The class has no fields, so nothing is shared between
 * calls and no call order is required.
 */
using Renlaza.ASMS.Entities;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Rest.API.Services.Util;
using System;
using Renlaza.Application.Services;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Article;
using Renlaza.Common.Util;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Application.Services.Utils;
using Article = Renlaza.Application.Services.Article;
using Renlaza.Application.Services.AdditionalFields;
using LibUtil = Renlaza.Common.Util;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// ArticleRest class that inherit from IArticleREST.
    /// </summary>
    public class ArticleRest : AuthenticatedWebServiceBase, IArticleREST
    {
        /// <summary>
        /// This service allows to add article
        /// </summary>
        /// <param name="request">obj of class Add.Request</param>
        /// <returns>obj of class Add.Response</returns>
        public Article.AddCommand.Response AddArticle(Article.AddCommand.Request request)
        {
            // The Validate instance serves only the additional-field check against the state and
            // type model below; a new one is created on each call.
            Validate validate = new Validate();
            // Unlike every other operation here, response starts as a new empty object rather than
            // null, so if HandleException returns without throwing, the caller receives an empty
            // response.
            Article.AddCommand.Response response = new Article.AddCommand.Response();

            try
            {
                // A null body is rejected before any field is read; the catch block tests request
                // again before it touches TempItemId.
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                LibUtil.Validator.NotNull(request.TempItemId, "TempItemId");
                // Only negative temporary ids pass: -5 continues, while 0 or 12 raise
                // InvalidTempItemId. The same value is later passed to AdditionalFieldsWithModel
                // and, on failure, to DeleteTempFiles.
                if (request.TempItemId >= 0) { throw new ArgumentException("InvalidTempItemId"); }
                // The additional-field list must be non-null because it is handed directly to
                // AdditionalFieldsWithModel further down.
                LibUtil.Validator.NotNull(request.ListAdditionalField, "AdditionalFields");
                // Description, Identifier and Title are text and use NotEmpty, while the id fields
                // that follow use NotNull only, so no range check is applied to those ids here.
                LibUtil.Validator.NotEmpty(request.Description, "InvalidDescription");
                LibUtil.Validator.NotEmpty(request.Identifier, "InvalidIdentifier");
                LibUtil.Validator.NotEmpty(request.Title, "InvalidTitle");
                LibUtil.Validator.NotNull(request.GroupId, "InvalidGroupId");
                LibUtil.Validator.NotNull(request.ResponsibleId, "InvalidResponsibleId");
                LibUtil.Validator.NotNull(request.TypeId, "InvalidTypeId");
                LibUtil.Validator.NotNull(request.ClassId, "InvalidClassId");
                LibUtil.Validator.NotNull(request.StateId, "InvalidStateId");
                LibUtil.Validator.NotNull(request.ProjectId, "InvalidProjectId");

                // A missing or empty Url is stored as an empty string, so Send never receives a
                // null Url.
                if (string.IsNullOrEmpty(request.Url))
                    request.Url = string.Empty;


                // The console type text is parsed into the typed _ConsoleType field; no
                // EnumDefined check follows, unlike in GetAdditionalFields and GetList.
                request._ConsoleType = LibUtil.Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                // Concept marks the request as an article; the same RelatedType.Article value is
                // used in the catch block to find the temporary files to delete.
                request.Concept = RelatedType.Article;
                // consoleType holds the same parse of request.ConsoleType so it can be passed to
                // the additional-field check.
                RenlazaConsoleType consoleType = LibUtil.Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                // Additional fields are checked against the model for this state and type under
                // the knowledge-base item type; the negative TempItemId is passed in the position
                // where UpdateArticle passes the saved article id.
                validate.AdditionalFieldsWithModel(request.ListAdditionalField, request.StateId,
                                                    request.TypeId,
                                                    consoleType,
                                                    RenlazaType.KnowledgeBase,
                                                    request.TempItemId,
                                                    request.Concept
                                                    );

                // Send is reached only after every check above has completed without throwing.
                response = Send(request);
            }
            catch (System.Exception e)
            {
                // This guard matters because the catch also receives the ArgumentException thrown
                // for a null request, when there is no TempItemId to read.
                if (request != null)
                {
                    // On any failure the temporary files filed under the article concept are
                    // removed using request.TempItemId, the temporary id they were uploaded under.
                    File.DeleteTempFiles(RelatedType.Article, request.TempItemId);
                }
                // If HandleException returns, the method returns the empty response object created
                // at the start.
                HandleException(e, "FailureAddArticle", "ArticleREST", "AddArticle");
            }

            return response;
        }

        /// <summary>
        /// This service allows to add note
        /// </summary>
        /// <param name="request">obj of class Add.Request</param>
        /// <returns>obj of class Add.Response</returns>
        public Renlaza.Application.Services.Note.AddCommand.Response AddNote(string id, Renlaza.Application.Services.Note.AddCommand.Request request)
        {
            Renlaza.Application.Services.Note.AddCommand.Response response = null;

            try
            {
                // The route id is required and parsed to an int that replaces any ItemId in the
                // body, so the note always attaches to the article named in the URL.
                LibUtil.Validator.NotEmpty(id, "id");
                request.ItemId = LibUtil.Validator.Parse<int>(id, "id");
                // _ItemType is forced to KnowledgeBase, so the note is recorded against an article
                // whatever the body contains.
                request._ItemType = RenlazaType.KnowledgeBase;

                // Validate runs after ItemId and _ItemType are set, so any rules it applies to
                // those fields see the server-side values.
                LibUtil.Validator.Validate(request);

                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureAddNote", "ArticleREST", "AddNote");
            }

            return response;
        }

        /// <summary>
        /// This service allows to add relation
        /// </summary>
        /// <param name="request">obj of class Add.Request</param>
        /// <returns>obj of class Add.Response</returns>
        public Article.AddRelationCommand.Response AddRelation(string id, Article.AddRelationCommand.Request request)
        {
            Article.AddRelationCommand.Response response = null;
            try
            {
                LibUtil.Validator.NotEmpty(id, "id");

                // The route id is written into the request only once the body is known to be
                // non-null; a null body raises RequestNeedsSomeArguments.
                if (request != null)
                {
                    request.Id = LibUtil.Validator.Parse<int>(id, "id");
                }
                else
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
                // RelatedItemType arrives as text: it must be non-empty, parse to RenlazaType and
                // then pass EnumDefined, which rejects a parsed value that is not a declared
                // member.
                LibUtil.Validator.NotEmpty(request.RelatedItemType, "RelatedItemType");

                request._RelatedItemType = LibUtil.Validator.Parse<RenlazaType>(request.RelatedItemType, "RelatedItemType");
                LibUtil.Validator.EnumDefined(request._RelatedItemType, "RelatedItemType");

                // Both related ids must be at least 1: a RelatedItemId of 0 raises
                // InvalidRelatedItemId, and a RelationTypeId of -4 raises InvalidRelationTypeId.
                if (request.RelatedItemId <= 0)
                {
                    throw new ArgumentException("InvalidRelatedItemId");
                }

                if (request.RelationTypeId <= 0)
                {
                    throw new ArgumentException("InvalidRelationTypeId");
                }

                // Only a KnowledgeBase related item needs a direction: TypeIsReverse must then be
                // non-empty and parse as a bool such as "true". For any other related type it is
                // not read and _TypeIsReverse is left as received.
                switch (request._RelatedItemType)
                {
                    case RenlazaType.KnowledgeBase:
                        LibUtil.Validator.NotEmpty(request.TypeIsReverse, "TypeIsReverse");
                        request._TypeIsReverse = LibUtil.Validator.Parse<bool>(request.TypeIsReverse, "TypeIsReverse");
                        break;
                }


                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureAddRelation", "ArticleREST", "AddRelation");
            }
            return response;
        }

        /// <summary>
        /// This service allows to evaluate article
        /// </summary>
        /// <param name="request">obj of class Add.Request</param>
        /// <returns>obj of class Add.Response</returns>
        public Article.AddVoteCommand.Response AddVote(string id, Article.AddVoteCommand.Request request)
        {
            Article.AddVoteCommand.Response response = null;

            try
            {
                LibUtil.Validator.NotEmpty(id, "id");
                // The route id replaces any Id in the body before Validate runs, so the vote
                // targets the article named in the URL.
                request.Id = LibUtil.Validator.Parse<int>(id, "id");
                LibUtil.Validator.Validate(request);
                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureAddVote", "ArticleREST", "AddVote");
            }

            return response;
        }

        /// <summary>
        /// This service allows to associate folder
        /// </summary>
        /// <param name="request">obj of class Add.Request</param>
        /// <returns>obj of class Add.Response</returns>
        public Article.AssociateFolderCommand.Response AssociateFolder(string id, Article.AssociateFolderCommand.Request request)
        {
            Article.AssociateFolderCommand.Response response = null;

            try
            {
                // The body is checked before Folders is read, and the folder list must be present
                // as well.
                LibUtil.Validator.NotNull(request, "request");
                LibUtil.Validator.NotNull(request.Folders, "FolderList");
                LibUtil.Validator.NotEmpty(id, "id");
                // The route id overwrites any Id sent in the body.
                request.Id = LibUtil.Validator.Parse<int>(id, "id");

                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureAssociateFolder", "ArticleREST", "AssociateFolders");
            }

            return response;
        }

        /// <summary>
        /// This service allows to delete article
        /// </summary>
        /// <param name="id">id of item to delete</param>
        /// <returns>obj of class Delete.Response</returns>
        public Article.DeleteCommand.Response DeleteArticle(string id)
        {
            Article.DeleteCommand.Response response = null;
            try
            {
                LibUtil.Validator.NotEmpty(id, "id");
                // Deleting needs only the article id, so the request is built from scratch here
                // instead of being read from a body.
                Article.DeleteCommand.Request request = new Article.DeleteCommand.Request()
                {
                    Id = LibUtil.Validator.Parse<int>(id, "id")
                };

                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureDeleteArticle", "ArticleREST", "DeleteArticle");
            }

            return response;
        }

        /// <summary>
        /// This service allows to delete relation
        /// </summary>
        /// <param name="id">id of item to delete</param>
        /// <returns>obj of class Delete.Response</returns>
        public Article.DeleteRelationCommand.Response DeleteRelation(string id, string relatedItemType, string relatedItemId, string relationTypeId, string isReverse)
        {
            Article.DeleteRelationCommand.Response response = null;
            try
            {
                // Every value arrives as a route or query string; id, relatedItemId,
                // relatedItemType and relationTypeId are required, while isReverse is checked only
                // once the related type is known.
                LibUtil.Validator.NotEmpty(id, "id");
                LibUtil.Validator.NotEmpty(relatedItemId, "relatedItemId");

                LibUtil.Validator.NotEmpty(relatedItemType, "relatedItemType");
                LibUtil.Validator.NotEmpty(relationTypeId, "relationTypeId");
                
                Article.DeleteRelationCommand.Request request = new Article.DeleteRelationCommand.Request();
                request.Id = LibUtil.Validator.Parse<int>(id, "id");
                request.RelatedItemId = LibUtil.Validator.Parse<int>(relatedItemId, "relatedItemId");
                request.RelationTypeId = LibUtil.Validator.Parse<int>(relationTypeId, "relationTypeId");
                // The related type is parsed with ParseEnum and then must be a defined RenlazaType
                // member before the switch runs.
                request._RelatedItemType = LibUtil.Validator.ParseEnum<RenlazaType>(relatedItemType, "relatedItemType");
                LibUtil.Validator.EnumDefined(request._RelatedItemType, "relatedItemType");

                // The same rule applies as in AddRelation: for KnowledgeBase, isReverse is
                // required and parsed, so "false" passes and an empty value raises an error; any
                // other type ignores isReverse.
                switch (request._RelatedItemType)
                {
                    case RenlazaType.KnowledgeBase:
                        LibUtil.Validator.NotEmpty(isReverse, "isReverse");
                        request._TypeIsReverse = LibUtil.Validator.Parse<bool>(isReverse, "isReverse");
                        break;
                }
                response = Send(request);
            }
            catch (Exception e)
            {
                HandleException(e, "FailureDeleteRelatedArticle", "ArticleREST", "DeleteRelation");
            }

            return response;
        }

        /// <summary>
        /// This service allows to disassociate folder
        /// </summary>
        /// <param name="id">id of item to delete</param>
        /// <returns>obj of class Delete.Response</returns>
        public Article.DisassociateFolderCommand.Response DisassociateFolder(string id, Article.DisassociateFolderCommand.Request request)
        {
            Article.DisassociateFolderCommand.Response response = null;

            try
            {
                LibUtil.Validator.NotNull(request, "request");
                LibUtil.Validator.NotNull(request.Folders, "FolderList");
                LibUtil.Validator.NotEmpty(id, "id");
                // The route id overwrites any Id in the body, as in AssociateFolder.
                request.Id = LibUtil.Validator.Parse<int>(id, "id");

                response = Send(request);
            }
            catch (Exception e)
            {
                HandleException(e, "FailureDisassociateFolder", "ArticleREST", "DisassociateFolder");
            }

            return response;
        }

        /// <summary>
        /// This service allows to get additional fields for article
        /// </summary>
        /// <param name="request">obj of class GetAdditionalsFieldsCommand.Request</param>
        /// <returns>obj of class GetAdditionalsFieldsCommand.Response</returns>
        public Renlaza.Application.Services.AdditionalFields.GetAdditionalsFieldsCommand.Response GetAdditionalFields(Renlaza.Application.Services.AdditionalFields.GetAdditionalsFieldsCommand.Request request)
        {
            Renlaza.Application.Services.AdditionalFields.GetAdditionalsFieldsCommand.Response response = null;

            try
            {
                if (request != null)
                {
                    // StateId is required only when no Id is supplied: Id null with StateId 0
                    // raises InvalidStateId, Id 7 with StateId 0 passes, and Id null with StateId
                    // 3 passes.
                    if (!request.Id.HasValue && request.StateId <= 0) { throw new ArgumentException("InvalidStateId"); }

                    // ConsoleType must be non-empty, must parse, and must be a defined member
                    // before it is stored in _ConsoleType.
                    LibUtil.Validator.NotEmpty(request.ConsoleType, "ConsoleType");
                    request._ConsoleType = LibUtil.Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                    LibUtil.Validator.EnumDefined(request._ConsoleType, "ConsoleType");
                    // The item type is forced to KnowledgeBase before Validate runs, so the fields
                    // requested are always those for articles.
                    request._ItemType = RenlazaType.KnowledgeBase;
                    LibUtil.Validator.Validate(request);

                    response = Send(request);
                }
                else
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
            }
            catch (Exception e)
            {
                HandleException(e, "FailureGetAdditionalFields", "ArticleREST", "GetAdditionalFields");
            }

            return response;
        }

        /// <summary>
        /// This service get list b filters topArticle
        /// </summary>
        /// <param name="request">obj of class Get.Request</param>
        /// <returns>obj of class Get.Response</returns>
        public Article.GetTopListCommand.Response GetTopArticles(string filter, string privacy, string projectId, string categoryId)
        {
            Article.GetTopListCommand.Response response = null;

            try
            {
                // filter and privacy are always required; projectId and categoryId are needed only
                // by the filters that use them below.
                LibUtil.Validator.NotEmpty(filter, "filter");
                LibUtil.Validator.NotEmpty(privacy, "privacy");

                Article.GetTopListCommand.Request request = new Article.GetTopListCommand.Request()
                {
                    Privacy = privacy,
                    Filter = filter
                };
                // UserId is taken from the current authenticated principal, so the caller cannot
                // set it through the parameters.
                request.UserId = Renlaza.Common.Security.RenlazaPrincipal.Current.RenlazaIdentity.Id;

                // Privacy is matched through ToUpper, so case does not matter: "Public" gives
                // PrivacyId 1, "private" gives 0, and any other text raises InvalidPrivacy.
                switch (request.Privacy.ToUpper())
                {
                    case "PUBLIC":
                        request.PrivacyId = 1;
                        break;
                    case "PRIVATE":
                        request.PrivacyId = 0;
                        break;
                    default:
                        throw new ArgumentException("InvalidPrivacy");
                }
                if (!string.IsNullOrEmpty(request.Filter))
                {
                    // The filters ending in BYUSER need no extra parameter. The category group
                    // needs categoryId and the project group needs projectId. Any other name
                    // raises InvalidFilter.
                    switch (request.Filter.ToUpper())
                    {

                        case "FAVORITEBYUSER":
                            break;
                        case "LASTVISITEDBYUSER":
                            break;
                        case "MOSTQUALIFIEDBYUSER":
                            break;
                        case "MOSTVISITEDBYUSER":
                            break;
                        case "QUALIFIEDBYUSER":
                            break;
                        case "LASTADDEDBYCATEGORY":
                        case "MOSTVISITEDBYCATEGORY":
                        case "QUALIFIEDBYCATEGORY":

                            // For example, filter "mostVisitedByCategory" with categoryId "4" sets
                            // CategoryId to 4. A missing categoryId raises InvalidCategoryId, and
                            // projectId is ignored in this branch.
                            if (string.IsNullOrEmpty(categoryId))
                            {
                                throw new ArgumentException("InvalidCategoryId");
                            }
                            request.CategoryId = LibUtil.Validator.Parse<int>(categoryId, "categoryId"); //Se agrega el valor de la categoria al request
                            break;
                        case "LASTADDEDBYPROJECT":
                        case "MOSTVISITEDBYPROJECT":
                        case "QUALIFIEDBYPROJECT":
                            // For example, "lastAddedByProject" with projectId "9" sets ProjectId
                            // to 9. A missing projectId raises InvalidProjectId, and categoryId is
                            // ignored in this branch.
                            if (string.IsNullOrEmpty(projectId))
                            {
                                throw new ArgumentException("InvalidProjectId");
                            }
                            request.ProjectId = LibUtil.Validator.Parse<int>(projectId, "projectId"); //Se agrega el valor del proyecto al request
                            break;
                        default:
                            throw new ArgumentException("InvalidFilter");
                    }
                }
                else
                {
                    // An empty Filter reaching this point raises FilterIsRequired.
                    throw new ArgumentException("FilterIsRequired");
                }

                response = Send(request);
            }
            catch (Exception e)
            {
                HandleException(e, "FailureGetTopArticles", "ArticleREST", "GetTopArticles");
            }

            return response;
        }

        /// <summary>
        /// This service allows to get associated folders
        /// </summary>
        /// <param name="request">obj of class GetAssociatedFoldersCommand.Request</param>
        /// <returns>obj of class GetAssociatedFoldersCommand.Response</returns>
        public Article.GetAssociatedFoldersCommand.Response GetAssociatedFolders(string id, string projectId)
        {
            Article.GetAssociatedFoldersCommand.Response response = null;

            try
            {
                LibUtil.Validator.NotEmpty(id, "id");
                // Both the article id and the project id are required, and both are parsed to int.
                LibUtil.Validator.NotEmpty(projectId, "projectId");

                Article.GetAssociatedFoldersCommand.Request request = new Article.GetAssociatedFoldersCommand.Request
                {
                    Id = LibUtil.Validator.Parse<int>(id, "id"),
                    ProjectId = LibUtil.Validator.Parse<int>(projectId, "projectId")
                };
                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureGetAssociatedFolders", "ArticleREST", "GetAssociatedFolders");
            }

            return response;
        }

        /// <summary>
        /// This service allows to get files for article
        /// </summary>
        /// <param name="request">obj of class GetFilesCommand.Request</param>
        /// <returns>obj of class GetFilesCommand.Response</returns>
        public Renlaza.Application.Services.File.GetFilesCommand.Response GetFiles(string id, string uploadType, string additionalFieldId)
        {
            Renlaza.Application.Services.File.GetFilesCommand.Response response = null;

            try
            {
                // id and uploadType are always required; additionalFieldId matters only for the
                // AdditionalField upload type.
                LibUtil.Validator.NotEmpty(id, "id");
                LibUtil.Validator.NotEmpty(uploadType, "uploadType");

                Renlaza.Application.Services.File.GetFilesCommand.Request request = new Renlaza.Application.Services.File.GetFilesCommand.Request();
                // Concept and ItemType fix the lookup to files belonging to knowledge-base
                // articles.
                request.Concept = RelatedType.Article;
                request.Id = LibUtil.Validator.Parse<int>(id, "id");
                request.UploadType = LibUtil.Validator.ParseEnum<UploadType>(uploadType, "uploadType");
                request.ItemType = Renlaza.ASMS.Entities.RenlazaType.KnowledgeBase;
                
                // EnumDefined runs after the parse, so a parsed value that is not a declared
                // UploadType member is rejected before the switch.
                LibUtil.Validator.EnumDefined(request.UploadType, "uploadType");

                switch (request.UploadType)
                {
                    // Additional-field uploads need an id of zero or less, in line with the
                    // negative TempItemId used by AddArticle, plus an additionalFieldId. For
                    // example, id "-3" with additionalFieldId "12" passes, while id "3" raises
                    // InvalidGetFiles. Other upload types skip both rules.
                    case UploadType.AdditionalField:
                        if (request.Id > 0) { throw new ArgumentException("InvalidGetFiles"); }                        
                        if (string.IsNullOrEmpty(additionalFieldId)) { throw new ArgumentException("InvalidAdditionalFieldId"); }
                        request.AdditionalFieldId = LibUtil.Validator.Parse<int>(additionalFieldId, "additionalFieldId");
                        break;
                }
              
                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureGetFiles", "ArticleREST", "GetFiles");
            }

            return response;
        }

        /// <summary>
        /// This service allows to get notes for history
        /// </summary>
        /// <param name="request">obj of class GetCommand.Request</param>
        /// <returns>obj of class GetCommand.Response</returns>
        public Renlaza.Application.Services.Note.GetCommand.Response GetHistory(string id, string isClosed, string consoleType, string language)
        {
            Renlaza.Application.Services.Note.GetCommand.Response response = null;

            try
            {
                LibUtil.Validator.NotEmpty(id, "id");
                LibUtil.Validator.NotEmpty(consoleType, "consoleType");
                Renlaza.Application.Services.Note.GetCommand.Request request = new Renlaza.Application.Services.Note.GetCommand.Request();

                // An absent isClosed becomes "false" before parsing, so Closed is either a parsed
                // bool or a parse error.
                if (string.IsNullOrEmpty(isClosed))
                    isClosed = "false";

                // An absent language becomes "ESP" and is stored as text without parsing, whereas
                // GetRelations defaults to "Esp" and parses it into the Language enum.
                if (string.IsNullOrEmpty(language))
                    request.Language = "ESP";
                else
                    request.Language = language;

                request._ItemType = RenlazaType.KnowledgeBase;
                request.ItemId = LibUtil.Validator.Parse<int>(id, "id");
                request.Closed = LibUtil.Validator.Parse<bool>(isClosed, "isClosed");
                // The console type must parse and also be a defined member before the history
                // request is sent.
                request._ConsoleType = LibUtil.Validator.ParseEnum<RenlazaConsoleType>(consoleType, "consoleType");
                LibUtil.Validator.EnumDefined(request._ConsoleType, "consoleType");

                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureGetHistory", "ArticleREST", "GetHistory");
            }

            return response;
        }

        /// <summary>
        /// This service allows to get article list and filters
        /// </summary>
        /// <param name="request">obj of class GetArticlesCommand.Request</param>
        /// <returns>obj of class GetArticlesCommand.Response</returns>
        public Article.GetArticlesCommand.Response GetList(Article.GetArticlesCommand.Request request)
        {
            Article.GetArticlesCommand.Response response = null;

            try
            {
                LibUtil.Validator.NotNull(request, "request");
                // ConsoleType, Projects and Repository must all be present before the two enum
                // parses below read them.
                LibUtil.Validator.NotNull(request.ConsoleType, "consoleType");
                LibUtil.Validator.NotNull(request.Projects, "projects");
                LibUtil.Validator.NotNull(request.Repository, "repository");

                // Both text enums are parsed into underscore fields, and each is then checked with
                // EnumDefined so that an undefined value does not reach Send.
                request._ConsoleType = LibUtil.Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "consoleType");
                LibUtil.Validator.EnumDefined(request._ConsoleType, "consoleType");

                request._Repository = LibUtil.Validator.ParseEnum<RepositoryType>(request.Repository, "repository");
                LibUtil.Validator.EnumDefined(request._Repository, "repository");

                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureGetList", "ArticleREST", "GetList");
            }

            return response;
        }

        /// <summary>
        /// This service get object
        /// </summary>
        /// <param name="request">obj of class GetObjectCommand.Request</param>
        /// <returns>obj of class GetObjectCommand.Response</returns>
        public Article.GetObjectCommand.Response GetObject(string id, string addHit)
        {
            Article.GetObjectCommand.Response response = null;
            try
            {
                LibUtil.Validator.NotEmpty(id, "id");

                // An absent addHit becomes "false" before parsing, so AddHit is false unless the
                // caller asks otherwise.
                if (string.IsNullOrEmpty(addHit))
                    addHit = "false";

                Article.GetObjectCommand.Request request = new Article.GetObjectCommand.Request
                {
                    Id = LibUtil.Validator.Parse<int>(id, "id"),
                    AddHit = LibUtil.Validator.Parse<bool>(addHit, "addHit"),
                };
                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureGetObject", "ArticleREST", "GetObject");
            }

            return response;
        }

        /// <summary>
        /// This service get pending vote for user 
        /// </summary>
        /// <param name="request">obj of class GetPendingVoteCommand.Request</param>
        /// <returns>obj of class GetPendingVoteCommand.Response</returns>
        public Article.GetPendingVoteCommand.Response GetPendingVote(string id, string stateId)
        {
            Article.GetPendingVoteCommand.Response response = null;
            try
            {
                LibUtil.Validator.NotEmpty(id, "id");
                LibUtil.Validator.NotEmpty(stateId, "stateId");

                // Both route values are required and parsed to int; nothing else on the request is
                // set here.
                Article.GetPendingVoteCommand.Request request = new Article.GetPendingVoteCommand.Request()
                {
                    Id = LibUtil.Validator.Parse<int>(id, "id"),
                    StateId = LibUtil.Validator.Parse<int>(stateId, "stateId")
                };
                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureGetPendingVote", "ArticleREST", "GetPendingVote");
            }

            return response;
        }

        /// <summary>
        /// This service allows to get related articles
        /// </summary>
        /// <param name="request">obj of class Add.Request</param>
        /// <returns>obj of class Add.Response</returns>
        public Article.GetRelationsCommand.Response GetRelations(string id, string relatedItemType, string repository, string relationTypeId, string isReverse, string language)
        {
            Article.GetRelationsCommand.Response response = null;

            try
            {
                LibUtil.Validator.NotEmpty(id, "id");
                LibUtil.Validator.NotEmpty(relatedItemType, "relatedItemType");
                LibUtil.Validator.NotEmpty(repository, "repository");

                Article.GetRelationsCommand.Request request = new Article.GetRelationsCommand.Request();

                // relationTypeId is optional; when it is absent, RelationTypeId is not set and no
                // relation-type filter is written into the request.
                if (!string.IsNullOrEmpty(relationTypeId))
                {
                    request.RelationTypeId = LibUtil.Validator.Parse<int>(relationTypeId, "relationTypeId");
                }

                // An absent language defaults to "Esp", which is then parsed into the Language
                // enum.
                if (string.IsNullOrEmpty(language))
                    language = "Esp";

                request.Id = LibUtil.Validator.Parse<int>(id, "id");
                request.Language = LibUtil.Validator.ParseEnum<Language>(language, "language");
                request.RelatedItemType = LibUtil.Validator.ParseEnum<RenlazaType>(relatedItemType, "relatedItemType");

                // isReverse is parsed only when the related type is KnowledgeBase and a
                // relationTypeId was given. For example, KnowledgeBase with relationTypeId "2" and
                // isReverse "true" sets TypeIsReverse to true, while KnowledgeBase without
                // relationTypeId ignores isReverse.
                switch (request.RelatedItemType)
                {
                    case RenlazaType.KnowledgeBase:
                        if (!string.IsNullOrEmpty(relationTypeId))
                        {
                            request.TypeIsReverse = LibUtil.Validator.Parse<bool>(isReverse, "isReverse");
                        }
                        break;
                }

                request.Repository = LibUtil.Validator.ParseEnum<RepositoryType>(repository, "repository");

                // The EnumDefined checks run after the switch and the repository parse, but still
                // before Send, so an undefined related type or repository never reaches Send.
                LibUtil.Validator.EnumDefined(request.RelatedItemType, "relatedItemType");
                LibUtil.Validator.EnumDefined(request.Repository, "repository");

                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureGetRelations", "ArticleREST", "GetRelatedArticles");
            }

            return response;
        }

        /// <summary>
        /// This service open article
        /// </summary>
        /// <param name="request">obj of class OpenArticleCommand.Request</param>
        /// <returns>obj of class OpenArticleCommand.Response</returns>
        public Article.OpenArticleCommand.Response OpenArticle(string id)
        {
            Article.OpenArticleCommand.Response response = null;
            try
            {
                LibUtil.Validator.NotEmpty(id, "id");

                // Opening needs only the parsed article id, so the request is built here rather
                // than read from a body.
                Article.OpenArticleCommand.Request request = new Article.OpenArticleCommand.Request()
                {
                    Id = LibUtil.Validator.Parse<int>(id, "id")
                };
                response = Send(request);
            }
            catch (System.Exception e)
            {
                HandleException(e, "FailureOpenArticle", "ArticleREST", "OpenArticle");
            }

            return response;
        }

        /// <summary>
        ///  This service allows to search article by query
        /// </summary>
        /// <param name="request">obj of class SearchArticleCommand.Request</param>
        /// <returns>obj of class SearchArticleCommand.Response</returns>
        public Article.SearchArticleCommand.Response SearchArticle(Article.SearchArticleCommand.Request request)
        {
            Article.SearchArticleCommand.Response response = null;
            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // A null or empty Filter is normalised to an empty string, so search runs without
                // a filter rather than failing.
                if (string.IsNullOrEmpty(request.Filter))
                {
                    request.Filter = string.Empty;
                }

                // ItemType arrives as text; it must parse to RenlazaType and be a defined member
                // before the switch chooses a path.
                request._ItemType = LibUtil.Validator.ParseEnum<RenlazaType>(request.ItemType, "ItemType");
                LibUtil.Validator.EnumDefined(request._ItemType, "ItemType");

                // KnowledgeBase and CierreMultiple require a non-null RelationTypeId,
                // AfterHourAction is sent without one, and any other defined type raises
                // InvalidItemType. Send is therefore called only from inside these branches.
                switch (request._ItemType)
                {
                    case Renlaza.ASMS.Entities.RenlazaType.KnowledgeBase:
                    case Renlaza.ASMS.Entities.RenlazaType.CierreMultiple:

                        if (request.RelationTypeId == null)
                        {
                            throw new ArgumentException("InvalidRelationTypeId");
                        }
                        response = Send(request);
                        break;
                    case Renlaza.ASMS.Entities.RenlazaType.AfterHourAction:

                        response = Send(request);
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }

            }
            catch (Exception e)
            {
                HandleException(e, "FailureSearchArticle", "ArticleREST", "SearchArticle");
            }

            return response;
        }

        /// <summary>
        /// This service allows to update article
        /// </summary>
        /// <param name="request">obj of class Update.Request</param>
        /// <returns>obj of class Update.Response</returns>
        public Article.UpdateCommand.Response UpdateArticle(string id, Article.UpdateCommand.Request request)
        {
            Validate validate = new Validate();
            Article.UpdateCommand.Response response = null;

            try
            {
                // Fewer fields are checked than in AddArticle: only the additional-field list, id,
                // TypeId, StateId and ProjectId are checked with NotNull here.
                LibUtil.Validator.NotNull(request.ListAdditionalField, "AdditionalFields");
                LibUtil.Validator.NotNull(id, "id");
                LibUtil.Validator.NotNull(request.TypeId, "InvalidTypeId");
                LibUtil.Validator.NotNull(request.StateId, "InvalidStateId");
                LibUtil.Validator.NotNull(request.ProjectId, "InvalidProjectId");
                // The route id is parsed and becomes request.Id, replacing any id in the body.
                request.Id = LibUtil.Validator.Parse<int>(id, "id");

                // As in AddArticle, a missing Url is stored as an empty string before sending.
                if (string.IsNullOrEmpty(request.Url))
                    request.Url = string.Empty;

                request._ConsoleType = LibUtil.Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                request.Concept = RelatedType.Article;

                RenlazaConsoleType consoleType = LibUtil.Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                // Here the saved article id is passed in the position where AddArticle passes its
                // negative TempItemId, so the additional fields are checked against the existing
                // article.
                validate.AdditionalFieldsWithModel(request.ListAdditionalField, request.StateId,
                                                   request.TypeId,
                                                   consoleType,
                                                   RenlazaType.KnowledgeBase, request.Id,
                                                   request.Concept
                                                  );

                response = Send(request);
                
            }
            catch (System.Exception e)
            {
                // Unlike AddArticle, no temporary files are deleted on failure, and response stays
                // null if HandleException returns.
                HandleException(e, "FailureUpdateArticle", "ArticleREST", "UpdateArticle");
            }

            return response;
        }
    }
}
