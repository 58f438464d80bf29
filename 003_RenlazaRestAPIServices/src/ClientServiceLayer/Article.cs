/*
 * Exposes knowledge base article operations to the REST client layer: marking favorites, rating,
 * searching, reading details, files, related articles, additional fields, top lists and article
 * types. Every method has the same shape. It validates and parses its string or object inputs with
 * Validator, builds the matching application command request, hands it to the inherited Send, and
 * either maps the typed response into client entities or returns it directly. Validation errors
 * are thrown inside the same try block, so they and any Send failure all reach one catch. That
 * catch passes a failure key, the service name USDKArticleREST and the operation name to
 * WebServiceBase.HandleException. If the catch completes, the return value is whatever the result
 * variable held before the failure: a freshly built response, an empty list or null.
 */
namespace         Renlaza.Rest.API.Services.ClientServiceLayer
{
    using System;
    using System.Collections.Generic;
    using Renlaza.Application.Services.Article;
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Utils;
    using Renlaza.Common.Security;
    using Renlaza.Common.Util;
    using Renlaza.ASMS.Entities;
    using Renlaza.Application.Services.AdditionalFields;

    /// <summary>
    /// Metodos de Articulos
    /// </summary>
    public class Article : AuthenticatedWebServiceBase, IArticle
    {
        /// <summary>
        /// Add a item to use the article list
        /// </summary>
        /// <param name="id">item id</param>
        /// <returns>if the method was executed correctly return TRUE else return FALSE </returns>
        public bool AddFavorite(string id)
        {
            // The response is constructed before the try so that, if the catch block completes,
            // response.Result still reads from a default response object instead of a null
            // reference.
            AddFavoriteCommand.Response response = new AddFavoriteCommand.Response();
            try
            {
                // An empty id is rejected here before parsing; Parse<int> then converts the text
                // to the integer the command expects, tagged with the argument name "id" for its
                // errors.
                Validator.NotEmpty(id, "id");

                AddFavoriteCommand.Request request = new AddFavoriteCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");

                // The returned response replaces the default one, and its Result is what the
                // caller receives.
                response = this.Send<AddFavoriteCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureAddFavorite", "USDKArticleREST", "AddFavorite");
            }

            return response.Result;
        }

        /// <summary>
        /// Send a rate to article
        /// </summary>
        /// <param name="request">add rate</param>
        /// <returns> return TRUE if the operation was complete </returns>
        public bool AddRate(Renlaza.Application.Services.Entities.RatingInfo request)
        {
            AddRateCommand.Response response = new AddRateCommand.Response();
            try
            {
                // Validate runs first on the whole RatingInfo object; the Id and Rate checks below
                // only run if it does not throw.
                Validator.Validate<Renlaza.Application.Services.Entities.RatingInfo>(request);

                // Only negative ids are refused here, so an Id of 0 passes this check.
                if (request.Id < 0)
                {
                    throw new ArgumentException("InvalidArticleId");
                }

                // Rate must lie in the inclusive range 0 to 5. A Rate of 5 continues, while a Rate
                // of 6 or -1 throws InvalidRate, which the catch below routes to the
                // FailureAddRate handling.
                if (request.Rate < 0 || request.Rate > 5)
                {
                    throw new ArgumentException("InvalidRate");
                }

                // Only Id, Comment and Rate are copied into the command, so any other RatingInfo
                // members are not sent.
                AddRateCommand.Request requesCommand = new AddRateCommand.Request();
                requesCommand.Id = request.Id;
                requesCommand.Comment = request.Comment;
                requesCommand.Rate = request.Rate;

                // Send is reached only after every check above has passed; a failed check skips
                // the call entirely and leaves the default response in place.
                response = this.Send<AddRateCommand.Response>(requesCommand);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureAddRate", "USDKArticleREST", "AddRate");
            }

            return response.Result;
        }

        /// <summary>
        /// Remove a item to use the article list
        /// </summary>
        /// <param name="id"> item id</param>
        /// <returns>if the method was executed correctly return TRUE else return FALSE </returns>
        public bool DeleteFavorite(string id)
        {
            // Mirrors AddFavorite: the same emptiness and integer checks, the same
            // default-response fallback, but the delete command is sent instead.
            DeleteFavoriteCommand.Response response = new DeleteFavoriteCommand.Response();
            try
            {
                Validator.NotEmpty(id, "id");

                DeleteFavoriteCommand.Request request = new DeleteFavoriteCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");

                // Result of the delete command becomes the method's return value.
                response = this.Send<DeleteFavoriteCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureDeleteFavorite", "USDKArticleREST", "DeleteFavorite");
            }

            return response.Result;
        }

        /// <summary>
        /// Extracts additional fields by article
        /// </summary>
        /// <param name="id">article Id</param>
        /// <param name="projectId">project Id</param>
        /// <param name="categoryId">cateogry Id</param>
        /// <param name="stateId">state Id</param>
        /// <returns>additional field List</returns>
        public List<Renlaza.Rest.API.Services.ClientServiceLayer.Entities.AdditionalFieldInfo> GetAdditionalFields(string id, string projectId, string categoryId, string stateId)
        {
            // The list starts empty, so callers get an empty list rather than null when no fields
            // come back or when the catch completes.
            List<Renlaza.Rest.API.Services.ClientServiceLayer.Entities.AdditionalFieldInfo> additionalFieldInfoList = new List<Renlaza.Rest.API.Services.ClientServiceLayer.Entities.AdditionalFieldInfo>();
            Renlaza.Application.Services.AdditionalFields.GetAdditionalsFieldsCommand.Response response = null;

            try
            {
                Renlaza.Application.Services.AdditionalFields.GetAdditionalsFieldsCommand.Request request = new Renlaza.Application.Services.AdditionalFields.GetAdditionalsFieldsCommand.Request();

                //// Evaluando parámetros de entrada
                Validator.NotEmpty(id, "id");
                // All four inputs are checked for emptiness before any is parsed. For example,
                // with id "x" and stateId "", the empty stateId is reported before the malformed
                // id is ever parsed.
                Validator.NotEmpty(projectId, "projectId");
                Validator.NotEmpty(categoryId, "categoryId");
                Validator.NotEmpty(stateId, "stateId");

                request.Id = Validator.Parse<int>(id, "id");
                request.ProjectId = Validator.Parse<int>(projectId, "projectId");
                request.StateId = Validator.Parse<int>(stateId, "stateId");
                // Console and item type are fixed here, so this method only asks for the
                // additional fields of knowledge base articles in the USDK console.
                request._ConsoleType = RenlazaConsoleType.USDK;
                request._ItemType = RenlazaType.KnowledgeBaseArticle;
                // The category id is sent as ModelId; no separate category member is set on the
                // request.
                request.ModelId = Validator.Parse<int>(categoryId, "categoryId");

                response = this.Send<Renlaza.Application.Services.AdditionalFields.GetAdditionalsFieldsCommand.Response>(request);

                // Count, not Data, decides whether to map; with a Count of 0 the list stays empty.
                if (response.Count > 0)
                {
                    foreach (var articleField in response.Data)
                    {
                        // Field names differ between the layers: Enable becomes EditableUser,
                        // Mandatory becomes MandatoryUser, DateValue becomes ValueDateField and
                        // IntValue becomes ValueIntField.
                        additionalFieldInfoList.Add(new Entities.AdditionalFieldInfo
                        {
                            BoolValue = articleField.BoolValue,
                            Description = articleField.Description,
                            EditableUser = articleField.Enable,
                            FloatValue = articleField.FloatValue,
                            Identifier = articleField.Identifier,
                            InputStream = articleField.InputStream,
                            MandatoryUser = articleField.Mandatory,
                            StringValue = articleField.StringValue,
                            Url = articleField.Url,
                            ValueDateField = articleField.DateValue,
                            ValueIntField = articleField.IntValue
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetAdditionalFields", "USDKArticleREST", "GetAdditionalFields");
            }

            // Holds only the entries mapped before any failure, or all of them when Send and the
            // loop complete.
            return additionalFieldInfoList;
        }

        /// <summary>
        /// Looks articles by text
        /// </summary>
        /// <param name="request">GetArticlesCommand.Request model</param>
        /// <returns>Objeto con una llista de articles i el count</returns>
        public GetArticlesCommand.Response GetArticles(Renlaza.Application.Services.Article.GetArticlesCommand.Request request)
        {
            // Unlike the list methods, the result starts as null, so a completed catch returns
            // null rather than an empty response.
            GetArticlesCommand.Response response = null;
            try
            {
                // Both the request and its Projects collection must be non-null; the other request
                // members are passed through unchecked.
                Validator.NotNull(request, "request", null);
                Validator.NotNull(request.Projects, "Projects", null);

                // The search from USDK always has to be RenlazaConsoleType.USDK
                request._ConsoleType = RenlazaConsoleType.USDK;

                // The typed response is returned without mapping, exactly as the application layer
                // produced it.
                response = this.Send<GetArticlesCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetArticles", "USDKArticleREST", "GetArticles");
            }

            return response;
        }

        /// <summary>
        /// Gets a article's detail
        /// </summary>
        /// <param name="id">Id of the article</param>
        /// <param name="addHit">Parameter hit</param>
        /// <returns>ArticleDetail</returns>
        public ArticleDetail GetDetail(string id, string addHit)
        {
            // Both variables stay null unless Send returns a response, so a failure or a null
            // response makes the method return null.
            GetObjectCommand.Response response = null;
            ArticleDetail data = null;

            try
            {
                // NotNull is used here, not NotEmpty, so an empty id passes this check and is left
                // for Parse<int> to reject.
                Validator.NotNull(id, "id", null);

                // A missing or empty addHit defaults to "false", so AddHit is only true when the
                // caller passes text that parses as true.
                if (string.IsNullOrEmpty(addHit))
                {
                    addHit = "false";
                }

                GetObjectCommand.Request request = new GetObjectCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                request.AddHit = Validator.Parse<bool>(addHit, "addHit");

                response = this.Send<GetObjectCommand.Response>(request);

                if (response != null)
                {
                    // Mapping notes: AutorId feeds AuthorId, GroupId fills both GroupId and
                    // ResponsibleGroupId, and GroupName fills ResponsibleGroupName.
                    data = new ArticleDetail
                    {
                        AuthorId = response.AutorId,
                        AuthorName = response.AuthorName,
                        ClassId = response.ClassId,
                        Content = response.Content,
                        Created = response.Created,
                        Description = response.Description,
                        GroupId = response.GroupId,
                        HitTotal = response.HitTotal,
                        Id = response.Id,
                        InterfaceId = response.InterfaceId,
                        IsPublic = response.IsPublic,
                        IsRatedByUser = response.IsRatedByUser,
                        IsUserFavorite = response.IsUserFavorite,
                        Keyword = response.Keyword,
                        LastModified = response.LastModified,
                        ModifierId = response.ModifierId,
                        ProjectId = response.ProjectId,
                        Public = response.Public,
                        RatingTotal = response.RatingTotal,
                        ResponsibleId = response.ResponsibleId,
                        ResponsibleName = response.ResponsibleName,
                        ResponsibleGroupId = response.GroupId,
                        ResponsibleGroupName = response.GroupName,
                        ReasonId = response.ReasonId,
                        ReasonName = response.ReasonName,
                        StateId = response.StateId,
                        StateName = response.StateName,
                        Identifier = response.Identifier,
                        StringStateColor = response.StringStateColor,
                        Title = response.Title,
                        TypeId = response.TypeId,
                        TypeName = response.TypeName,
                        Url = response.Url
                    };

                    // The five additional value collections are copied from response.Fields into a
                    // new FieldArticle attached to the detail.
                    data.Fields = new FieldArticle
                    {
                        AdditionalBool = response.Fields.AdditionalBool,
                        AdditionalDate = response.Fields.AdditionalDate,
                        AdditionalFloat = response.Fields.AdditionalFloat,
                        AdditionalInt = response.Fields.AdditionalInt,
                        AdditionalString = response.Fields.AdditionalString
                    };
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetDetail", "USDKArticleREST", "GetDetail");
            }

            return data;
        }

        /// <summary>
        /// Extracts files by article
        /// </summary>
        /// <param name="id">article Id</param>        
        /// <returns>FileElement List</returns>
        public List<FileElement> GetFiles(string id)
        {
            // The list starts empty, so an article with no files, or a completed catch, yields an
            // empty list.
            List<FileElement> fileInfoList = new List<FileElement>();
            GetFilesCommand.Response response = null;

            try
            {
                // Evaluando parámetros de entrada
                Validator.NotEmpty(id, "id");

                GetFilesCommand.Request request = new GetFilesCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");

                response = this.Send<GetFilesCommand.Response>(request);

                // Mapping happens only when the response reports a positive Count.
                if (response.Count > 0)
                {
                    foreach (var file in response.Data)
                    {
                        // Date arrives as a long and is converted with Date.LongToDateTime; the
                        // other members are copied as they are.
                        var tempFile = new FileElement
                        {
                            Id = file.Id,
                            Created = Date.LongToDateTime(file.Date),
                            Name = file.Name,
                            Url = file.Url,
                            Size = file.Size
                        };

                        fileInfoList.Add(tempFile);
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetFiles", "USDKArticleREST", "GetFiles");
            }

            return fileInfoList;
        }

        /// <summary>
        /// Gets the list of relations articles
        /// </summary>
        /// <param name="id">article id</param>
        /// <returns>list of relations</returns>
        public List<ArticleDetail> GetRelations(string id)
        {
            List<ArticleDetail> articleslations = new List<ArticleDetail>();
            GetRelationsCommand.Response response = null;
            try
            {
                // Evaluando parámetros de entrada
                Validator.NotEmpty(id, "id");

                GetRelationsCommand.Request request = new GetRelationsCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                // Both the related item type and the repository are fixed to knowledge base
                // articles, so only article-to-article relations are requested.
                request.RelatedItemType = RenlazaType.KnowledgeBaseArticle;
                request.Repository = RepositoryType.KnowledgeBaseArticle;

                response = this.Send<GetRelationsCommand.Response>(request);

                if (response.Count > 0)
                {
                    foreach (var articles in response.Data)
                    {
                        // CategoryId is converted to text with ToString before it is stored; the
                        // other members are copied across with matching names.
                        articleslations.Add(new ArticleDetail
                        {
                            AuthorId = articles.AuthorId,
                            CategoryId = articles.CategoryId.ToString(),
                            CategoryName = articles.CategoryName,
                            Content = articles.Content,
                            Created = articles.Created,
                            Description = articles.Description,
                            GroupId = articles.GroupId,
                            TotalHit = articles.TotalHit,
                            Id = articles.Id,
                            InterfaceId = articles.InterfaceId,
                            Ispublic = articles.Ispublic,
                            KeyWords = articles.KeyWords,
                            LastModified = articles.LastModified,
                            ModifierUserId = articles.ModifierUserId,
                            OpenedDate = articles.OpenedDate,
                            RatingTotal = articles.RatingTotal,
                            Title = articles.Title
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetRelations", "USDKArticleREST", "GetRelations");
            }

            return articleslations;
        }

        /// <summary>
        /// Gets a list of items
        /// </summary>
        /// <param name="filter"> list filter</param>
        /// <param name="privacy">privacy</param>
        /// <param name="projectId">project id</param>
        /// <param name="categoryId">category id</param>
        /// <returns>Objeto con una llista de articles i el count</returns>
        public GetTopListCommand.Response GetTopArticles(string filter, string privacy, string projectId, string categoryId)
        {
            // This stays null until Send succeeds, so a rejected privacy or filter value returns
            // null once the catch completes.
            GetTopListCommand.Response response = null;
            try
            {
                // Both strings must be non-empty here; projectId and categoryId are optional at
                // this point and are checked per filter below.
                Validator.NotEmpty(filter, "filter");
                Validator.NotEmpty(privacy, "privacy");

                // UserId always comes from the current authenticated principal, never from a
                // parameter, so the by-user lists are for the calling user.
                var request = new GetTopListCommand.Request
                {
                    Privacy = privacy,
                    Filter = filter,
                    UserId = Renlaza.Common.Security.RenlazaPrincipal.Current.RenlazaIdentity.Id
                };

                // Matching ignores case through ToUpper: "public" maps to PrivacyId 1, "Private"
                // maps to 0, and anything else, such as "all", throws InvalidPrivacy.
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

                if (string.IsNullOrEmpty(request.Filter))
                {
                    throw new ArgumentException("FilterIsRequired");
                }

                // Filters fall into three groups that decide which ids are required. The by-user
                // filters need neither id and ignore any that are given.
                switch (request.Filter.ToUpper())
                {
                    case "FAVORITEBYUSER":
                    case "LASTVISITEDBYUSER":
                    case "MOSTQUALIFIEDBYUSER":
                    case "MOSTVISITEDBYUSER":
                    case "QUALIFIEDBYUSER":
                        break;
                    // Category filters need both ids, and categoryId is checked first, so with
                    // both empty the error is InvalidCategoryId. Example: MostVisitedByCategory
                    // with categoryId "7" and projectId "2" sends CategoryId 7 and ProjectId 2.
                    case "LASTADDEDBYCATEGORY":
                    case "MOSTVISITEDBYCATEGORY":
                    case "QUALIFIEDBYCATEGORY":
                        if (string.IsNullOrEmpty(categoryId))
                        {
                            throw new ArgumentException("InvalidCategoryId");
                        }

                        if (string.IsNullOrEmpty(projectId))
                        {
                            throw new ArgumentException("InvalidProjectId");
                        }

                        request.CategoryId = Validator.Parse<int>(categoryId, "categoryId");
                        request.ProjectId = Validator.Parse<int>(projectId, "projectId");

                        break;
                    // Project filters need only projectId; a categoryId passed with them is not
                    // copied into the request.
                    case "LASTADDEDBYPROJECT":
                    case "MOSTVISITEDBYPROJECT":
                    case "QUALIFIEDBYPROJECT":
                        if (string.IsNullOrEmpty(projectId))
                        {
                            throw new ArgumentException("InvalidProjectId");
                        }

                        request.ProjectId = Validator.Parse<int>(projectId, "projectId");

                        break;
                    // Any other filter name throws InvalidFilter, including a misspelled by-user
                    // filter.
                    default:
                        throw new ArgumentException("InvalidFilter");
                }

                // Send is reached only when privacy and filter both matched a known value and the
                // ids each filter needs were parsed.
                response = this.Send<GetTopListCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetTopArticles", "USDKArticleREST", "GetTopArticles");
            }

            return response;
        }

        /// <summary>
        /// Gets the list of article types
        /// </summary>
        /// <returns>Data element List</returns>
        public List<Renlaza.Application.Services.Entities.USDK.ComboElement> GetTypes()
        {
            // The list starts empty and is returned as is when no models exist or when the catch
            // completes.
            List<ComboElement> typeDataList = new List<ComboElement>();
            Renlaza.Application.Services.Model.GetModelsByTypeCommand.Response response = null;

            try
            {
                Renlaza.Application.Services.Model.GetModelsByTypeCommand.Request request = new Renlaza.Application.Services.Model.GetModelsByTypeCommand.Request();
                // The types listed are the models registered for the knowledge base article item
                // type.
                request.ItemType = RenlazaType.KnowledgeBaseArticle;

                response = this.Send<Renlaza.Application.Services.Model.GetModelsByTypeCommand.Response>(request);

                if (response.Count > 0)
                {
                    foreach (var itemResponse in response.Data)
                    {
                        // Each model becomes a ComboElement carrying only its id and name.
                        ComboElement comboElement = new ComboElement();
                        comboElement.Id = itemResponse.Id.Value;
                        comboElement.Name = itemResponse.Name;

                        typeDataList.Add(comboElement);
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetTypes", "USDKArticleREST", "GetTypes");
            }

            return typeDataList;
        }
    }
}
