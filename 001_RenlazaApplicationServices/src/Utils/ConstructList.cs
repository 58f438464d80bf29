/*
 * Converts lists of ASMS, CMDB, ASDK and ASS entities into the
 * Renlaza.Application.Services.Entities shapes the service layer returns. Each method builds a new
 * list with one output element per input element, in input order. Fields are copied by property
 * initializers, dates are converted with Date.DateToLong or Date.LongToDateTime, and display
 * labels go through TranslateLabel.Translate for the requested language. The relation builders
 * come in overload pairs: one takes the relation type, name and reverse flag from parameters, the
 * other reads them from each entity. A few methods do more than copy: additional fields get URL
 * and attachment handling, file and item builders call business services resolved from
 * ASMS.Business.Factory, and the note builder parses a JSON-like change description into detail
 * rows. The class holds no fields, so nothing is shared between calls and no call order is
 * required.
 */
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common;
using Renlaza.CMDB.Entities;
using Renlaza.Common.Entities;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AI = Renlaza.ASMS.Entities;
using ASA = Renlaza.Application.Services.Entities;
using ASD = Renlaza.ASDK.Entities;
using ASDF = Renlaza.ASDK.Interfaces;
using ASS = Renlaza.ASS.Entities;
using CE = Renlaza.Common.Entities;

namespace Renlaza.Application.Services.Utils
{
    /// <summary>
    /// Class that converts list between domains.
    /// </summary>
    public static class ConstructList
    {
        /// <summary>
        /// Construct a list of additional fields to submit.
        /// </summary>
        /// <param name="list">List to construct.</param>
        /// <param name="concept">The concept.</param>
        /// <param name="tempItemId">The temporary item identifier.</param>
        /// <returns>List constructed.</returns>
        public static List<ASMS.Entities.FieldDataInfo> ConstructListAdditionalFields(List<ASA.FieldData> list, Generic.RelatedType? concept = null, int? tempItemId = null)
        {
            // The output keeps input order, so an empty input list gives an empty list; a null
            // list throws as soon as the foreach starts.
            var result = new List<ASMS.Entities.FieldDataInfo>();

            foreach (var fieldData in list)
            {
                // Copies every scalar attribute, including ItemId and Type, straight from the
                // incoming field. DateValue is left unset here because it needs conversion from
                // the long form, and the switch below fills it only for date-like types.
                var fieldDataInfo = new ASMS.Entities.FieldDataInfo
                {
                    BoolValue = fieldData.BoolValue,
                    Description = fieldData.Description,
                    Enable = fieldData.Enable,
                    FieldId = fieldData.FieldId,
                    FieldType = fieldData.FieldType,
                    FloatValue = fieldData.FloatValue,
                    Identifier = fieldData.Identifier,
                    IntValue = fieldData.IntValue,
                    ItemId = fieldData.ItemId,
                    Mandatory = fieldData.Mandatory,
                    Name = fieldData.Name,
                    Order = fieldData.Order,
                    StringValue = fieldData.StringValue,
                    Visible = fieldData.Visible,
                    Type = fieldData.Type
                };

                // Only date, URL and checkbox fields need extra handling; every other field type
                // keeps the values copied above.
                switch (fieldData.FieldType)
                {
                    case FieldType.DateTime:
                    case FieldType.Date:
                        // Date and DateTime share one branch, and the long-form DateValue is
                        // converted with Date.LongToDateTime whatever its value.
                        fieldDataInfo.DateValue = Date.LongToDateTime(fieldData.DateValue);
                        break;

                    case FieldType.Url:
                        // Null or empty URLs are kept as copied, so a blank field is not turned
                        // into a bare scheme.
                        if (!string.IsNullOrEmpty(fieldData.StringValue))
                        {
                            fieldDataInfo.StringValue = fieldData.StringValue.StartsWith("http://") || fieldData.StringValue.StartsWith("https://") ? fieldData.StringValue : "http://" + fieldData.StringValue;
                        }

                        break;

                    case FieldType.CheckBox:
                        // The checkbox date is optional and is converted only when the source
                        // carries one; otherwise DateValue stays at its default.
                        if (fieldData.DateValue != null)
                        {
                            fieldDataInfo.DateValue = Date.LongToDateTime(fieldData.DateValue);
                        }

                        break;
                }

                result.Add(fieldDataInfo);
            }

            return result;
        }

        /// <summary>
        /// Constructs the list additional fields update.
        /// </summary>
        /// <param name="listNew">The list new.</param>
        /// <param name="itemType">Type of the item.</param>
        /// <param name="itemId">The item identifier.</param>
        /// <param name="concept">The concept.</param>
        /// <param name="tempItemId">The temporary item identifier.</param>
        /// <returns>List constructed.</returns>
        public static List<ASMS.Entities.FieldDataInfo> ConstructListAdditionalFieldsUpdate(List<ASA.FieldData> listNew, RenlazaType itemType, int itemId, Generic.RelatedType? concept = null, int? tempItemId = null)
        {
            // Unlike ConstructListAdditionalFields, this update variant stamps every field with
            // the itemId and itemType arguments instead of the ItemId and Type on the incoming
            // fields.
            var result = new List<ASMS.Entities.FieldDataInfo>();

            foreach (var listOld in listNew)
            {
                // ItemId and Type come from the parameters, so every field in the result points at
                // the same target item; everything else is copied verbatim.
                var aditionalField = new ASMS.Entities.FieldDataInfo
                {
                    ItemId = itemId,
                    BoolValue = listOld.BoolValue,
                    Description = listOld.Description,
                    Enable = listOld.Enable,
                    FieldId = listOld.FieldId,
                    FieldType = listOld.FieldType,
                    FloatValue = listOld.FloatValue,
                    Identifier = listOld.Identifier,
                    IntValue = listOld.IntValue,
                    Mandatory = listOld.Mandatory,
                    Name = listOld.Name,
                    Order = listOld.Order,
                    StringValue = listOld.StringValue,
                    Visible = listOld.Visible,
                    Type = itemType,
                };

                // Handles the same date, URL and checkbox cases as the plain constructor, plus
                // attachments.
                switch (listOld.FieldType)
                {
                    case FieldType.DateTime:
                    case FieldType.Date:
                        aditionalField.DateValue = Date.LongToDateTime(listOld.DateValue);
                        break;

                    case FieldType.Attachment:
                        // The folder path is
                        // PathToFileAdditionals\{concept}\{ItemId}\AdditionalField\{FieldId}\ and
                        // uses the ItemId already set from the itemId argument; for example, item
                        // 42 and field 7 give ...\42\AdditionalField\7\. Only when that folder is
                        // missing and the incoming value is null or empty is StringValue set to
                        // string.Empty. In every other case the copied value stays.
                        if (!System.IO.Directory.Exists(File.PathToFileAdditionals + "\\" + concept.ToString() + "\\" + aditionalField.ItemId.ToString() + "\\AdditionalField\\" + aditionalField.FieldId.ToString() + "\\") && string.IsNullOrEmpty(listOld.StringValue))
                        {
                            aditionalField.StringValue = string.Empty;
                        }

                        break;

                    case FieldType.Url:
                        if (!string.IsNullOrEmpty(aditionalField.StringValue))
                        {
                            // Same prefix rule as in the plain constructor. The check reads
                            // aditionalField, which at this point still holds the StringValue
                            // copied from the source.
                            aditionalField.StringValue = aditionalField.StringValue.StartsWith("http://") || aditionalField.StringValue.StartsWith("https://") ? aditionalField.StringValue : "http://" + aditionalField.StringValue;
                        }

                        break;

                    case FieldType.CheckBox:
                        // Unlike the plain constructor, the checkbox date is converted without
                        // first checking the source DateValue for null.
                        aditionalField.DateValue = Date.LongToDateTime(listOld.DateValue);
                        break;
                }

                result.Add(aditionalField);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs an ArticleInfo object list in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="list">An ArticleInfo list</param>
        /// <returns>An ArticleInfo list</returns>
        public static List<ASA.ArticleInfo> ConstructListArticle(List<ASS.Entities.ArticleInfo> list)
        {
            // Maps knowledge-base articles one to one. Opened and modified dates are turned into
            // the long form with Date.DateToLong, and several properties are renamed on the way.
            var result = new List<ASA.ArticleInfo>();
            foreach (var article in list)
            {
                // Renames to watch: AuthorId goes to AutorId, OpenedDate to Created, ModifiedDate
                // to LastModified and StrId to Identifier. IsPublic and Public are copied as two
                // separate properties.
                var item = new ASA.ArticleInfo
                {
                    AutorId = article.AuthorId,
                    ClassId = article.ClassId,
                    Content = article.Content,
                    Created = Date.DateToLong(article.OpenedDate),
                    Description = article.Description,
                    GroupId = article.GroupId,
                    HitTotal = article.HitTotal,
                    Id = article.Id,
                    InterfaceId = article.InterfaceId,
                    IsPublic = article.IsPublic,
                    Keyword = article.Keyword,
                    LastModified = Date.DateToLong(article.ModifiedDate),
                    ModifierId = article.ModifierId,
                    ProjectId = article.ProjectId,
                    Public = article.Public,
                    RatingTotal = article.RatingTotal,
                    ResponsibleId = article.ResponsibleId,
                    ReasonId = article.ReasonId,
                    ReasonName = article.ReasonName,
                    StateId = article.StateId,
                    StateName = article.StateName,
                    Identifier = article.StrId,
                    Title = article.Title,
                    TypeId = article.TypeId,
                    TypeName = article.TypeName,
                    Url = article.Url
                };
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs an ArticleInfo object list related in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="list">An ArticleInfo list</param>
        /// <param name="relationId">The relation identifier.</param>
        /// <param name="relationName">The relation Name.</param>
        /// <param name="itemType">Type of the item.</param>
        /// <param name="language">The language.</param>
        /// <param name="isReverse">Boolean that discriminates if it is the relation.</param>
        /// <returns>An ArticleInfo list related.</returns>
        public static List<ASA.RelationInfo> ConstructListArticleRelated(List<ASS.Entities.ArticleInfo> list, int relationId, string relationName, RenlazaType itemType, Generic.Language language = Generic.Language.Esp, bool isReverse = false)
        {
            // Builds relation rows from articles when the whole list shares one relation type,
            // given by relationId and relationName; the itemType argument is stamped on every row.
            var result = new List<ASA.RelationInfo>();
            foreach (var article in list)
            {
                // Title fills both Name and Title, HitTotal becomes TotalHit, Keyword becomes
                // KeyWords and Public becomes Published. ItemTypeName is the translated enum name
                // of itemType, and RelationTypeIsReverse is set to null.
                var item = new ASA.RelationInfo
                {
                    AuthorId = article.AuthorId,
                    AuthorName = article.AuthorName,
                    Content = article.Content,
                    Description = article.Description,
                    GroupId = article.GroupId,
                    GroupName = article.GroupName,
                    TotalHit = article.HitTotal,
                    Id = article.Id,
                    InterfaceId = article.InterfaceId,
                    ItemType = itemType,
                    ItemTypeName = TranslateLabel.Translate(language, itemType.ToString()),
                    Identifier = article.StrId,
                    KeyWords = article.Keyword,
                    ModifierUserId = article.ModifierId,
                    Name = article.Title,
                    RelationTypeIsReverse = null,
                    OpenedDate = Date.DateToLong(article.OpenedDate),
                    ProjectId = article.ProjectId,
                    ProjectName = article.ProjectName,
                    Published = article.Public,
                    ResponsibleId = article.ResponsibleId,
                    ResponsibleName = article.ResponsibleName,
                    RelationTypeId = relationId,
                    RelationTypeName = TranslateLabel.Translate(language, relationName),
                    StateId = article.StateId,
                    StateName = article.StateName,
                    StateColor = article.StringStatusColor,
                    Title = article.Title,
                    TypeId = article.TypeId,
                    TypeName = article.TypeName,
                    RatingTotal = article.RatingTotal,
                    LastModified = Date.DateToLong(article.ModifiedDate)
                };
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs an ArticleInfo object list related in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="list">An ArticleInfo list</param>
        /// <param name="itemType">Type of the item.</param>
        /// <param name="language">The language.</param>
        /// <returns>An ArticleInfo list related.</returns>
        public static List<ASA.RelationInfo> ConstructListArticleRelated(List<ASS.Entities.ArticleInfo> list, RenlazaType itemType, Generic.Language language = Generic.Language.Esp)
        {
            // This overload reads the relation type from each article's ReasonId and ReasonName
            // instead of from a parameter, so articles with different reasons keep their own
            // relation labels.
            var result = new List<ASA.RelationInfo>();
            foreach (var article in list)
            {
                // Apart from where the relation type comes from, the mapping matches the overload
                // above, including RelationTypeIsReverse being null.
                var item = new ASA.RelationInfo
                {
                    AuthorId = article.AuthorId,
                    AuthorName = article.AuthorName,
                    Content = article.Content,
                    Description = article.Description,
                    GroupId = article.GroupId,
                    GroupName = article.GroupName,
                    TotalHit = article.HitTotal,
                    Id = article.Id,
                    InterfaceId = article.InterfaceId,
                    ItemType = itemType,
                    ItemTypeName = TranslateLabel.Translate(language, itemType.ToString()),
                    Identifier = article.StrId,
                    KeyWords = article.Keyword,
                    ModifierUserId = article.ModifierId,
                    Name = article.Title,
                    RelationTypeIsReverse = null,
                    OpenedDate = Date.DateToLong(article.OpenedDate),
                    ProjectId = article.ProjectId,
                    ProjectName = article.ProjectName,
                    Published = article.Public,
                    ResponsibleId = article.ResponsibleId,
                    ResponsibleName = article.ResponsibleName,
                    RelationTypeId = article.ReasonId,
                    RelationTypeName = TranslateLabel.Translate(language, article.ReasonName),
                    StateId = article.StateId,
                    StateName = article.StateName,
                    StateColor = article.StringStatusColor,
                    Title = article.Title,
                    TypeId = article.TypeId,
                    TypeName = article.TypeName,
                    RatingTotal = article.RatingTotal,
                    LastModified = Date.DateToLong(article.ModifiedDate)
                };
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs a CatalogValues object list in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="list">A CatalogValues list</param>
        /// <param name="language">The language.</param>
        /// <returns>A CatalogValues list</returns>
        public static List<ASA.CatalogValues> ConstructListCatalog(List<CatalogValuesInfo> list, Generic.Language language = Generic.Language.Esp)
        {
            // Catalog entries are mapped one to one, and only the display name goes through
            // translation.
            var result = new List<ASA.CatalogValues>();
            foreach (var catalogValues in list)
            {
                // Status is copied into StateId. The raw Value is translated into Name, while Key
                // keeps its untranslated text.
                var item = new ASA.CatalogValues
                {
                    CatalogId = catalogValues.CatalogId,
                    Description = catalogValues.Description,
                    Id = catalogValues.Id,
                    Key = catalogValues.Key,
                    Order = catalogValues.Order,
                    ParentId = catalogValues.ParentId,
                    StateId = catalogValues.Status,
                    Name = TranslateLabel.Translate(language, catalogValues.Value)
                };
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs an CIInfo object list in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="parentId">Parent related identifier.</param>
        /// <param name="list">An CIInfo list</param>
        /// <param name="relationId">The relation identifier.</param>
        /// <param name="relationName">The relation Name.</param>
        /// <param name="itemType">Type of the item.</param>
        /// <param name="language">The language.</param>
        /// <param name="isReverse">Boolean that discriminates if it is the relation.</param>
        /// <returns>An CIInfo list</returns>
        public static List<ASA.RelationInfo> ConstructListCiRelated(int parentId, List<CMDB.Entities.CIInfo> list, int relationId, string relationName, RenlazaType itemType, Generic.Language language = Generic.Language.Esp, bool isReverse = false)
        {
            // In this overload all configuration items share one relation type from relationId and
            // relationName. The isReverse and parentId arguments are stored on every row.
            var result = new List<ASA.RelationInfo>();

            foreach (var ci in list)
            {
                // The CI model is exposed as the row's type: ModelId and ModelName go to TypeId
                // and TypeName. CreatedDate becomes OpenedDate, and CheckOutDate is converted to
                // the long form.
                var infoRelation = new ASA.RelationInfo
                {
                    AssetTag = ci.AssetTag,
                    AuthorId = ci.AuthorId,
                    AuthorName = ci.AuthorName,
                    BrandName = ci.BrandName,
                    CategoryId = ci.CategoryId,
                    CategoryName = ci.CategoryName,
                    CheckOutDate = Date.DateToLong(ci.CheckOutDate),
                    Id = ci.Id,
                    ItemType = itemType,
                    ItemTypeName = TranslateLabel.Translate(language, itemType.ToString()),
                    RelationTypeIsReverse = isReverse,
                    Name = ci.Name,
                    OpenedDate = Date.DateToLong(ci.CreatedDate),
                    ParentId = parentId,
                    ResponsibleId = ci.ResponsibleId,
                    ResponsibleName = ci.ResponsibleName,
                    RelationTypeId = relationId,
                    RelationTypeName = TranslateLabel.Translate(language, relationName),
                    Serial = ci.Serial,
                    StateId = ci.StateId,
                    StateName = ci.StateName,
                    StateColor = ci.StringStatusColor,
                    TypeId = ci.ModelId,
                    TypeName = ci.ModelName
                };

                result.Add(infoRelation);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs an CIInfo object list in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="parentId">Parent related identifier.</param>
        /// <param name="list">An CIInfo list</param>
        /// <param name="itemType">Type of the item.</param>
        /// <param name="language">The language.</param>
        /// <returns>An CIInfo list</returns>
        public static List<ASA.RelationInfo> ConstructListCiRelated(List<CMDB.Entities.CIInfo> list, int parentId, RenlazaType itemType, Generic.Language language = Generic.Language.Esp)
        {
            // This overload takes the list first and parentId second, which is what tells the two
            // signatures apart. The relation type comes from each CI's ReasonId and ReasonName,
            // and RelationTypeIsReverse is null.
            var result = new List<ASA.RelationInfo>();
            foreach (var ci in list)
            {
                // Unlike the overload above, the author fields are not filled, so AuthorId and
                // AuthorName stay at their defaults.
                var infoRelation = new ASA.RelationInfo
                {
                    AssetTag = ci.AssetTag,
                    BrandName = ci.BrandName,
                    CategoryId = ci.CategoryId,
                    CategoryName = ci.CategoryName,
                    CheckOutDate = Date.DateToLong(ci.CheckOutDate),
                    Id = ci.Id,
                    ItemType = itemType,
                    ItemTypeName = TranslateLabel.Translate(language, itemType.ToString()),
                    RelationTypeIsReverse = null,
                    Name = ci.Name,
                    OpenedDate = Date.DateToLong(ci.CreatedDate),
                    ParentId = parentId,
                    ResponsibleId = ci.ResponsibleId,
                    ResponsibleName = ci.ResponsibleName,
                    RelationTypeId = ci.ReasonId,
                    RelationTypeName = TranslateLabel.Translate(language, ci.ReasonName),
                    Serial = ci.Serial,
                    StateId = ci.StateId,
                    StateName = ci.StateName,
                    StateColor = ci.StringStatusColor,
                    TypeId = ci.ModelId,
                    TypeName = ci.ModelName
                };

                result.Add(infoRelation);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs a ContractInfo object list in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="list">An ContractInfo list</param>
        /// <param name="relationId">The relation identifier.</param>
        /// <param name="relationName">The relation Name.</param>
        /// <param name="language">The language.</param>
        /// <returns>An ContractInfo list</returns>
        public static List<ASA.RelationInfo> ConstructListContractRelated(List<ASMS.Entities.ContractInfo> list, int relationId, string relationName, Generic.Language language = Generic.Language.Esp)
        {
            // Each contract carries its own type, so ItemType and its translated name come from
            // contract.Type rather than from a parameter. The relation type is shared by the whole
            // list.
            var result = new List<ASA.RelationInfo>();
            foreach (var contract in list)
            {
                // The contract period maps onto the relation's dates: StartDate becomes OpenedDate
                // and EndDate becomes ClosedDate, both in the long form.
                var item = new ASA.RelationInfo
                {
                    CompanyId = contract.CompanyId,
                    CompanyName = contract.CompanyName,
                    ClosedDate = Date.DateToLong(contract.EndDate),
                    Description = contract.Description,
                    Id = contract.Id,
                    Name = contract.Name,
                    OpenedDate = Date.DateToLong(contract.StartDate),
                    RelationTypeId = relationId,
                    RelationTypeName = TranslateLabel.Translate(language, relationName),
                    StateId = contract.StateId,
                    StateName = contract.StateName,
                    StateColor = contract.StringStatusColor,
                    ItemType = contract.Type,
                    ItemTypeName = TranslateLabel.Translate(language, contract.Type.ToString())
                };
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs a DocumentInfo object list to FileInfo in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="list">An DocumentInfo list</param>
        /// <param name="size">An single size of file. If null, get the size of the document.</param>
        /// <returns>An DocumentInfo list</returns>
        public static List<ASA.FileInfo> ConstructListFile(List<DocumentInfo> list, long? size = null)
        {
            // The user service is resolved once per call and reused for every document, which
            // costs one GetObject lookup per document.
            IUser userBll = ASMS.Business.Factory.Resolve<IUser>();
            UserInfo userInfo = null;
            var result = new List<ASA.FileInfo>();
            ASA.FileInfo file = null;
            foreach (var document in list)
            {
                // A CreatedBy of 0 is treated as having no recorded creator, so the current user's
                // id is looked up in its place.
                if (document.CreatedBy.Equals(0))
                {
                    userInfo = userBll.GetObject(ASMS.Entities.Generic.GetCurrentUser().Value);
                }
                else
                {
                    userInfo = userBll.GetObject(document.CreatedBy);
                }

                file = new ASA.FileInfo();
                file.Date = Date.DateToLong(document.CreationDate);
                file.Description = document.Description;
                file.Id = document.Id;
                file.IsPublic = document.IsPublic;
                file.Name = document.Name;
                // A single size argument overrides every document's size; for example, size 1024
                // gives each file a Size of 1024. When size is null, each document keeps its own
                // Size.
                file.Size = size.HasValue ? size.Value : document.Size;
                // If the user lookup returns null, the file gets user id 0 and an empty user name
                // rather than failing.
                file.UserId = userInfo == null ? 0 : userInfo.Id;
                file.UserName = userInfo == null ? string.Empty : userInfo.Name;
                result.Add(file);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs a DocumentInfo object list to FileInfo in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="list">An DocumentInfo list</param>
        /// <param name="size">An array of sizes of file. If null, get the size of the document.</param>
        /// <returns>An DocumentInfo list</returns>
        public static List<ASA.FileInfo> ConstructListFile(List<DocumentInfo> list, long[] size = null)
        {
            // The user service is resolved once and shared by all lookups in the loop, as in the
            // single-size overload.
            IUser userBll = ASMS.Business.Factory.Resolve<IUser>();
            UserInfo userInfo = null;
            var result = new List<ASA.FileInfo>();
            ASA.FileInfo file = null;
            // The counter tracks the position in list, so each document is paired with the size
            // entry at the same index.
            var i = 0;
            foreach (var document in list)
            {
                // Creator lookup follows the same rule as the single-size overload: a CreatedBy of
                // 0 means the current user is used.
                if (document.CreatedBy.Equals(0))
                {
                    userInfo = userBll.GetObject(ASMS.Entities.Generic.GetCurrentUser().Value);
                }
                else
                {
                    userInfo = userBll.GetObject(document.CreatedBy);
                }

                // For Size, size?[i] ?? document.Size uses the document's own Size when the array
                // is null; otherwise it takes the entry at the same position. For example, sizes
                // {10, 20} give the first file 10 and the second 20, so the array is read by
                // position and needs at least as many entries as list.
                file = new ASA.FileInfo
                {
                    Date = Date.DateToLong(document.CreationDate),
                    Description = document.Description,
                    Id = document.Id,
                    IsPublic = document.IsPublic,
                    Name = document.Name,
                    Size = size?[i] ?? document.Size,
                    UserId = userInfo == null ? 0 : userInfo.Id,
                    UserName = userInfo == null ? string.Empty : userInfo.Name
                };

                result.Add(file);
                // The counter is advanced after Add, so the next document reads the next size
                // entry.
                i++;
            }

            return result;
        }

        /// <summary>
        /// Method that constructs a list interface
        /// </summary>
        /// <param name="list">An InterfaceDataInfo list</param>
        /// <param name="language">The language.</param>
        /// <returns>A InterfaceInfo list</returns>
        public static List<ASA.InterfaceFieldInfo> ConstructListInterface(List<InterfaceDataInfo> list, Generic.Language language)
        {
            // Converts interface field definitions into client-facing field descriptors: member
            // names are turned into camelCase and missing labels are filled from translations.
            var result = new List<ASA.InterfaceFieldInfo>();

            foreach (var interfaces in list)
            {
                // A resource named "Code" is exposed through the IdByProject member; every other
                // resource keeps interfaces.Member.
                var interfaceInfo = new ASA.InterfaceFieldInfo()
                {
                    Enable = interfaces.Enable,
                    InterfaceId = interfaces.InterfaceId,
                    Label = interfaces.Label,
                    Mandatory = interfaces.Mandatory,
                    Member = interfaces.Resource.Equals("Code") ? "IdByProject" : interfaces.Member,
                    Resource = interfaces.Resource,
                    Visible = interfaces.Visible
                };

                string tstr = interfaceInfo.Member;

                // Only the first character is lower-cased to get a camelCase member name, so
                // "IdByProject" becomes "idByProject" and the rest of the string is untouched.
                // Because tstr[0] is read, the member must not be empty.
                interfaceInfo.Member = $"{char.ToLowerInvariant(tstr[0])}{tstr.Substring(1)}";

                // When no label is configured, the label is translated from the resource name. In
                // that case the Author and RegistryType resources are also pointed at the
                // display-name members authorName and registryTypeName.
                if (string.IsNullOrEmpty(interfaceInfo.Label))
                {
                    switch (interfaceInfo.Resource)
                    {
                        case "Author":
                            interfaceInfo.Member = "authorName";
                            break;
                        case "RegistryType":
                            interfaceInfo.Member = "registryTypeName";
                            break;
                    }

                    interfaceInfo.Label = TranslateLabel.Translate(language, interfaceInfo.Resource);
                }

                switch (interfaceInfo.Member)
                {
                    case "RegistryTypeId":
                        interfaceInfo.Member = "registryTypeName";
                        break;
                    case "AutorName":
                        interfaceInfo.Member = "authorName";
                        break;
                }

                result.Add(interfaceInfo);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs a list interface
        /// </summary>
        /// <param name="list2">An InterfaceInfo list</param>
        /// <param name="language">The language.</param>
        /// <returns>A InterfaceInfo list</returns>
        public static List<ASA.InterfaceFieldInfo> ConstructListInterface(List<InterfaceInfo> list2, Generic.Language language = Generic.Language.Esp)
        {
            // Maps bare interface definitions, keeping only Id, Label and Name.
            var result = new List<ASA.InterfaceFieldInfo>();

            foreach (var interfaces in list2)
            {
                var interfaceInfo = new ASA.InterfaceFieldInfo()
                {
                    Id = interfaces.Id,
                    Label = interfaces.Label,
                    Name = interfaces.Name
                };

                // A missing label falls back to the translated Name.
                if (string.IsNullOrEmpty(interfaceInfo.Label))
                {
                    interfaceInfo.Label = TranslateLabel.Translate(language, interfaceInfo.Name);
                }

                result.Add(interfaceInfo);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs a Item object list related in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="list">A Item list</param>
        /// <param name="relationId">The relation identifier.</param>
        /// <param name="relationName">The relation Name.</param>
        /// <param name="language">The language.</param>
        /// <param name="isReverse">Boolean that discriminates if it is the relation.</param>
        /// <returns>A Item list related.</returns>
        public static List<ASA.RelationInfo> ConstructListItemRelated(List<ASD.ItemInfo> list, int relationId, string relationName, Generic.Language language = Generic.Language.Esp, bool isReverse = false)
        {
            // Builds relation rows for service items that share one relation type, given by
            // relationId and relationName; isReverse is stored on every row.
            var result = new List<ASA.RelationInfo>();
            // The item service is resolved once per call and is used only to fetch descriptions
            // for known errors.
            ASDF.IItems itemBll = ASMS.Business.Factory.Resolve<ASDF.IItems>();
            foreach (var item in list)
            {
                // BackgroundColorRgb fills both BackgroundColorRgb and StateColor, and IdbyProject
                // becomes IdByProject. The item's Description is not copied in this overload.
                var infoRelation = new ASA.RelationInfo
                {
                    BackgroundColorRgb = item.BackgroundColorRgb,
                    CategoryId = item.CategoryId,
                    CategoryName = item.CategoryName,
                    ClosedDate = Date.DateToLong(item.ClosedDate),
                    Id = item.Id,
                    IdByProject = item.IdbyProject,
                    RelationTypeIsReverse = isReverse,
                    OpenedDate = Date.DateToLong(item.OpenedDate),
                    RelationTypeId = relationId,
                    RelationTypeName = TranslateLabel.Translate(language, relationName),
                    ResponsibleId = item.ResponsibleId,
                    ResponsibleName = item.ResponsibleName,
                    Subject = item.Subject,
                    ServiceId = item.ServiceId,
                    ServiceName = item.ServiceName,
                    StateId = item.StateId,
                    StateName = item.StateName,
                    StateColor = item.BackgroundColorRgb,
                    ItemTypeName = TranslateLabel.Translate(language, item.Type.ToString()),
                    AuthorId = item.AuthorId,
                    CustomerId = item.CustomerId,
                    CustomerName = item.CustomerName,
                    ItemType = item.Type,
                    ProjectId = item.ProjectId,
                    ProjectName = item.ProjectName
                };

                // Only known errors get a description: it is fetched from the item service and
                // stripped of HTML with Item.GetNohtmlText. This costs one extra service call for
                // each known-error item.
                switch (item.Type)
                {
                    case RenlazaType.KnownError:
                        infoRelation.Description = Item.GetNohtmlText(itemBll.GetDescription(item.Id));
                        break;
                }

                result.Add(infoRelation);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs a Item object list related in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="list">A Item list</param>
        /// <param name="language">The language.</param>
        /// <returns>A Item list related.</returns>
        public static List<ASA.RelationInfo> ConstructListItemRelated(List<ASD.ItemInfo> list, Generic.Language language = Generic.Language.Esp)
        {
            // This overload reads the relation type from each item's RegistryTypeId and
            // RegistryTypeName and leaves RelationTypeIsReverse null.
            var result = new List<ASA.RelationInfo>();
            ASDF.IItems itemBll = ASMS.Business.Factory.Resolve<ASDF.IItems>();
            foreach (var item in list)
            {
                // Compared with the first overload, the author, customer and project fields are
                // not filled.
                var infoRelation = new ASA.RelationInfo
                {
                    BackgroundColorRgb = item.BackgroundColorRgb,
                    CategoryId = item.CategoryId,
                    CategoryName = item.CategoryName,
                    ClosedDate = Date.DateToLong(item.ClosedDate),
                    Id = item.Id,
                    IdByProject = item.IdbyProject,
                    RelationTypeIsReverse = null,
                    OpenedDate = Date.DateToLong(item.OpenedDate),
                    RelationTypeId = item.RegistryTypeId,
                    RelationTypeName = TranslateLabel.Translate(language, item.RegistryTypeName),
                    ResponsibleId = item.ResponsibleId,
                    ResponsibleName = item.ResponsibleName,
                    Subject = item.Subject,
                    ServiceId = item.ServiceId,
                    ServiceName = item.ServiceName,
                    StateId = item.StateId,
                    StateName = item.StateName,
                    StateColor = item.BackgroundColorRgb,
                    ItemTypeName = TranslateLabel.Translate(language, item.Type.ToString()),
                    ItemType = item.Type
                };

                // Known errors again get their plain-text description from the item service; other
                // types are left without a description.
                switch (item.Type)
                {
                    case RenlazaType.KnownError:
                        infoRelation.Description = Item.GetNohtmlText(itemBll.GetDescription(item.Id));
                        break;
                }

                result.Add(infoRelation);
            }

            return result;
        }

        /// <summary>
        /// Method that constructs a Item object list related in terms of the Renlaza.Application.Services.Entities.
        /// </summary>
        /// <param name="list">A Item list</param>
        /// <param name="parentId">Parent related identifier.</param>
        /// <param name="itemType">Type of the item.</param>
        /// <param name="language">The language.</param>
        /// <param name="isReverse">Boolean that discriminates if it is the relation.</param>
        /// <returns>A Item list related.</returns>
        public static List<ASA.RelationInfo> ConstructListItemRelated(List<ASD.ItemInfo> list, int parentId, RenlazaType? itemType, Generic.Language language = Generic.Language.Esp, bool isReverse = false)
        {
            // This fuller overload also reads the relation type from each item's RegistryTypeId
            // and RegistryTypeName, but it stores the isReverse argument on every row.
            var result = new List<ASA.RelationInfo>();
            ASDF.IItems itemBll = ASMS.Business.Factory.Resolve<ASDF.IItems>();
            foreach (var item in list)
            {
                // Copies the widest set of fields, including category hierarchy, CI, company,
                // group and model, as well as the item's own Description.
                var infoRelation = new ASA.RelationInfo
                {
                    AuthorId = item.AuthorId,
                    AuthorName = item.AuthorName,
                    BackgroundColorRgb = item.BackgroundColorRgb,
                    CategoryHierarchy = item.CategoryHierarchy,
                    CategoryId = item.CategoryId,
                    CategoryName = item.CategoryName,
                    CiId = item.CiId,
                    CiName = item.CiName,
                    ClosedDate = Date.DateToLong(item.ClosedDate),
                    CompanyId = item.CompanyId,
                    CompanyName = item.CompanyName,
                    CustomerId = item.CustomerId,
                    CustomerName = item.CustomerName,
                    Description = item.Description,
                    GroupId = item.GroupId,
                    GroupName = item.GroupName,
                    Id = item.Id,
                    IdByProject = item.IdbyProject,
                    ModelId = item.ModelId,
                    ModelName = item.ModelName,
                    RelationTypeIsReverse = isReverse,
                    OpenedDate = Date.DateToLong(item.OpenedDate),
                    ProjectId = item.ProjectId,
                    ProjectName = item.ProjectName,
                    RelationTypeId = item.RegistryTypeId,
                    RelationTypeName = TranslateLabel.Translate(language, item.RegistryTypeName),
                    ResponsibleId = item.ResponsibleId,
                    ResponsibleName = item.ResponsibleName,
                    Subject = item.Subject,
                    ServiceId = item.ServiceId,
                    ServiceName = item.ServiceName,
                    StateId = item.StateId,
                    StateName = item.StateName,
                    StateColor = item.BackgroundColorRgb,
                    ItemTypeName = TranslateLabel.Translate(language, item.Type.ToString()),
                    ItemType = item.Type
                };

                // For known errors, the copied Description is replaced by the plain-text
                // description fetched from the item service; other types keep item.Description.
                switch (item.Type)
                {
                    case RenlazaType.KnownError:
                        infoRelation.Description = Item.GetNohtmlText(itemBll.GetDescription(item.Id));
                        break;
                }

                result.Add(infoRelation);
            }

            return result;
        }

        /// <summary>
        /// Method for construct notes.
        /// </summary>
        /// <param name="list">List of history.</param>
        /// <param name="language">The language.</param>
        /// <returns>List of notes.</returns>
        public static List<ASA.NoteInfo> ConstructListNote(List<HistoryInfo> list, Generic.Language language)
        {
            // Turns history entries into notes. Entries whose type records changes also get a
            // Detail list parsed from their Description.
            List<ASA.NoteInfo> result = new List<ASA.NoteInfo>();

            foreach (var history in list)
            {
                // History Type becomes ActionId, UserId and UserName become the author, ItemRev
                // becomes ReviewCode, and Date becomes Created in the long form.
                ASA.NoteInfo note = new ASA.NoteInfo()
                {
                    ActionId = history.Type,
                    AuthorId = history.UserId,
                    AuthorName = history.UserName,
                    Created = Date.DateToLong(history.Date),
                    Description = history.Description,
                    DescriptionNoHtml = history.DescriptionNoHtml,
                    ItemId = history.ItemId,
                    ReviewCode = history.ItemRev,
                    Visible = history.Visible
                };

                // The action name is translated separately, after the note has been built.
                note.ActionName = TranslateLabel.Translate(language, history.ActionName);

                // Only the listed change-type notes carry a parsable change description; all other
                // note types are returned with Detail left at its default.
                switch (history.Type)
                {
                    case NoteType.AssignSecundaryGroup:
                    case NoteType.UnAssingSecundaryGroup:
                    case NoteType.FieldChanged:
                    case NoteType.AdditionalFieldChanged:
                    case NoteType.CommentarySolutionApprovalAcceptedStateChanged:
                    case NoteType.CommentarySolutionApprovalDeniedStateChanged:
                    case NoteType.CommentaryApprovalAcceptedStateChanged:
                    case NoteType.CommentaryApprovalDeniedStateChanged:
                        // A null, empty or literal "null" description leaves Detail unset. Any
                        // other description first gets an empty Detail list, so "[]" yields a note
                        // with zero detail rows.
                        if (!string.IsNullOrEmpty(note.Description) && note.Description != "null")
                        {
                            note.Detail = new List<ASA.HistoryDetailInfo>();

                            string descriptionReplace = note.Description;

                            // Reshapes the JSON-like array into flat text: the outer brackets and
                            // braces are trimmed, records are separated by '|', and the values
                            // within a record by '*'. Existing '|' and '*' characters are removed
                            // before they are introduced as separators, so they cannot create
                            // extra records or values.
                            if (!descriptionReplace.Equals("[]"))
                            {
                                // Trace for
                                // [{"FieldName":"Subject","OldValue":"a","NewValue":"b"}]: the
                                // trims leave "FieldName":"Subject","OldValue":"a","NewValue":"b".
                                // Replacing ," with * and then dropping the quotes gives
                                // FieldName:Subject*OldValue:a*NewValue:b.
                                descriptionReplace = descriptionReplace.TrimStart('[');
                                descriptionReplace = descriptionReplace.TrimStart('{');
                                descriptionReplace = descriptionReplace.TrimEnd(']');
                                descriptionReplace = descriptionReplace.TrimEnd('}');
                                descriptionReplace = descriptionReplace.Replace("|", "");
                                // Record boundaries },{ become '|', so several changed fields in
                                // one note split into separate records.
                                descriptionReplace = descriptionReplace.Replace("},{", "|");
                                descriptionReplace = descriptionReplace.Replace("*", "");
                                // Only a comma followed by a quote is treated as a value boundary.
                                // This runs before the quotes are removed, so the match can still
                                // see them.
                                descriptionReplace = descriptionReplace.Replace(",\"", "*");
                                descriptionReplace = descriptionReplace.Replace("\"", "");

                                // Each record must split into at least three '*' parts, each
                                // containing "e:", because index 1 of every split is read.
                                foreach (string splitted in descriptionReplace.Split('|'))
                                {
                                    // The three parts are taken in fixed order: field name, then
                                    // old value, then new value.
                                    var splittedList = splitted.Split('*');
                                    // The case-insensitive split on "e:" cuts after the key's last
                                    // letter, so "OldValue:a" gives ["OldValu", "a"] and index 1
                                    // is the value.
                                    string[] nombreCampo = Regex.Split(splittedList[0], "e:", RegexOptions.IgnoreCase);
                                    string[] valorAntiguo = Regex.Split(splittedList[1], "e:", RegexOptions.IgnoreCase);
                                    string[] valorNuevo = Regex.Split(splittedList[2], "e:", RegexOptions.IgnoreCase);

                                    // Rows where both the old and the new value are empty are
                                    // skipped.
                                    if (!string.IsNullOrEmpty(valorAntiguo[1]) || !string.IsNullOrEmpty(valorNuevo[1]))
                                    {
                                        // A row whose old value is empty and whose new value is
                                        // the literal text "null" is also skipped. For example,
                                        // old "" with new "null" gives no row, while old "" with
                                        // new "b" is kept.
                                        if (!string.IsNullOrEmpty(valorAntiguo[1]) || !valorNuevo[1].Equals("null"))
                                        {
                                            var detailHistory = new ASA.HistoryDetailInfo();
                                            // The field name itself is translated for display.
                                            detailHistory.FieldName = TranslateLabel.Translate(language, nombreCampo[1]);

                                            // For PriorityName, ImpactName and UrgencyName
                                            // (matched without regard to case through ToUpper),
                                            // the old and new values are translated too. Any other
                                            // field keeps its raw values.
                                            if (nombreCampo[1].ToUpper().Equals("PRIORITYNAME") || nombreCampo[1].ToUpper().Equals("IMPACTNAME") || nombreCampo[1].ToUpper().Equals("URGENCYNAME"))
                                            {
                                                detailHistory.NewValue = TranslateLabel.Translate(language, valorNuevo[1]);
                                                detailHistory.OldValue = TranslateLabel.Translate(language, valorAntiguo[1]);
                                            }
                                            else
                                            {
                                                detailHistory.NewValue = valorNuevo[1];
                                                detailHistory.OldValue = valorAntiguo[1];
                                            }

                                            note.Detail.Add(detailHistory);
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    default:
                        break;
                }

                result.Add(note);
            }

            return result;
        }

        /// <summary>
        /// Construct network voter list for madal view. It also return the voter with the number of voter completed vote.
        /// </summary>
        /// <param name="list">The voter list.</param>
        /// <param name="completedVotes">Number of votes completed.</param>
        /// <returns>List of voters.</returns>
        public static List<ASA.ApprovalInfo> ConstructListVoter(List<ApprovalDetailInfo> list, out int completedVotes)
        {
            // Maps approval votes and counts how many of them have been cast.
            List<ASA.ApprovalInfo> result = new List<ASA.ApprovalInfo>();
            int completedVotesOutput = 0;

            foreach (var item in list)
            {
                // A vote counts as completed when its Result is not null; for example, three
                // voters with a result on two of them give completedVotes 2.
                if (item.Result != null)
                {
                    completedVotesOutput++;
                }

                // StatusId, StatusName and StringStatusColor are renamed to StateId, StateName and
                // StringStateColor, and ApprovalDate and VotedDate are converted to the long form.
                ASA.ApprovalInfo approvalList = new ASA.ApprovalInfo()
                {
                    ApprovalDate = Date.DateToLong(item.ApprovalDate),
                    ApprovalId = item.ApprovalId,
                    Description = item.Description,
                    GroupId = item.GroupId,
                    GroupName = item.GroupName,
                    ItemId = item.ItemId,
                    Result = item.Result,
                    ResultId = item.ResultId,
                    StateId = item.StatusId,
                    StringStateColor = item.StringStatusColor,
                    StateName = item.StatusName,
                    UserId = item.UserId,
                    UserName = item.UserName,
                    VotedDate = Date.DateToLong(item.VotedDate)
                };

                result.Add(approvalList);
            }

            // The out parameter is assigned only after the loop, from the local counter, so an
            // empty list gives 0.
            completedVotes = completedVotesOutput;

            return result;
        }
    }
}
