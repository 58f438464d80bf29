/*
 * Converts entities between the service-layer types in Renlaza.Application.Services.Entities and
 * the ASS, CMDB, ASMS and ASDK entity types, in both directions. The plain Construct methods copy
 * fields one to one. Along the way they rename some fields and use Date to turn DateTime values
 * into long values and back. The Update methods build a fresh object that merges an incoming
 * partial object over a stored one, so a missing incoming value keeps the stored field. Item
 * conversions place type-specific data into the generic AddInt, AddStr, AddDate and AddBool slots
 * according to RenlazaType, and read it back out for display. Labels are translated through
 * TranslateLabel, and the item display methods also resolve IApprovals and IRisk from the business
 * Factory. The class has no fields, so the methods do not depend on each other or on the order in
 * which they are called.
 */
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using Renlaza.ASDK.Entities;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.ASS.Entities;
using Renlaza.CMDB.Entities;
using Renlaza.Common.Util;
using RiskInfo = Renlaza.ASMS.Entities.RiskInfo;

namespace Renlaza.Application.Services.Utils
{
    /// <summary>
    ///  class re objects
    /// </summary>
    public static class ConstructObject
    {
        /// <summary>
        /// Converts a data type ASS.ArticleInfo to Services.ArticleInfo
        /// </summary>
        /// <param name="item">parametro de tipo ASS.ArticleInfo</param>
        /// <returns>Services ArticleInfo</returns>
        public static Entities.ArticleInfo ConstructArticle(ASS.Entities.ArticleInfo item)
        {
            // Builds the service article from the ASS article. AuthorId is renamed to AutorId,
            // StrId to Identifier and StringStatusColor to StringStateColor. Created and
            // OpenedDate are both filled from item.OpenedDate, and LastModified from ModifiedDate,
            // each turned into a long by Date.DateToLong. The lowercase isFavorite source feeds
            // IsFavorite.
            return new Entities.ArticleInfo()
            {
                AutorId = item.AuthorId,
                ClassId = item.ClassId,
                Content = item.Content,
                Created = Date.DateToLong(item.OpenedDate),
                Description = item.Description,
                GroupId = item.GroupId,
                HitTotal = item.HitTotal,
                Id = item.Id,
                InterfaceId = item.InterfaceId,
                IsFavorite = item.isFavorite,
                IsPublic = item.IsPublic,
                Keyword = item.Keyword,
                LastModified = Date.DateToLong(item.ModifiedDate),
                ModifierId = item.ModifierId,
                OpenedDate = Date.DateToLong(item.OpenedDate),
                ProjectId = item.ProjectId,
                Public = item.Public,
                RatingTotal = item.RatingTotal,
                ReasonId = item.ReasonId,
                ReasonName = item.ReasonName,
                ResponsibleId = item.ResponsibleId,
                StateId = item.StateId,
                StateName = item.StateName,
                Identifier = item.StrId,
                StringStateColor = item.StringStatusColor,
                Title = item.Title,
                TypeId = item.TypeId,
                TypeName = item.TypeName,
                Url = item.Url
            };
        }

        /// <summary>
        /// convierte un ASS.ArticleInfo a Services.ArticleInfo
        /// </summary>
        /// <param name="item">Parametro tipo Article Services</param>
        /// <returns>retorna un Renlaza.ASS.Entities.ArticleInfo</returns>
        public static Renlaza.ASS.Entities.ArticleInfo ConstructArticle(Entities.ArticleInfo item)
        {
            // The reverse mapping does not carry the author, modifier, favourite flag or any date
            // back to the ASS article, so those fields keep the defaults of a new object.
            // Identifier goes back into StrId and StringStateColor into StringStatusColor.
            return new Renlaza.ASS.Entities.ArticleInfo()
            {
                ClassId = item.ClassId,
                Content = item.Content,
                Description = item.Description,
                GroupId = item.GroupId,
                HitTotal = item.HitTotal,
                Id = item.Id,
                InterfaceId = item.InterfaceId,
                IsPublic = item.IsPublic,
                Keyword = item.Keyword,
                ProjectId = item.ProjectId,
                Public = item.Public,
                RatingTotal = item.RatingTotal,
                ReasonId = item.ReasonId,
                ReasonName = item.ReasonName,
                ResponsibleId = item.ResponsibleId,
                StateId = item.StateId,
                StateName = item.StateName,
                StrId = item.Identifier,
                StringStatusColor = item.StringStateColor,
                Title = item.Title,
                TypeId = item.TypeId,
                TypeName = item.TypeName,
                Url = item.Url
            };
        }

        /// <summary>
        /// Metodo para construir objeto ASS.ArticleInfo para actualización
        /// </summary>
        public static Renlaza.ASS.Entities.ArticleInfo ConstructArticleUpdate(Entities.ArticleInfo articleNew, Renlaza.ASS.Entities.ArticleInfo articleOld)
        {
            // Merges an incoming service article over the stored ASS article into a new object.
            // Fields this method never assigns, such as the author, the modifier, the dates,
            // ReasonName, StateName and TypeName, stay at the defaults of a new object and are not
            // taken from articleOld.
            Renlaza.ASS.Entities.ArticleInfo item = new Renlaza.ASS.Entities.ArticleInfo();
            // The new ClassId is kept only when it is not equal to null. When it equals null, the
            // stored ClassId is carried over. GroupId, HitTotal, RatingTotal, ReasonId,
            // ResponsibleId, StateId and TypeId follow the same pattern below.
            item.ClassId = articleNew.ClassId.Equals(null) ? articleOld.ClassId : articleNew.ClassId;

            // Text rule for Content: a null or empty incoming value keeps the stored text. Any
            // other value is taken, so an incoming empty string cannot clear the stored content.
            if (string.IsNullOrEmpty(articleNew.Content))
            {
                item.Content = articleOld.Content;
            }
            else
            {
                // Both branches produce the same text as the incoming value. For example, new
                // "Reset steps" against old "Reset steps" yields "Reset steps" from the old
                // object, and new "Restart steps" yields "Restart steps" from the new one.
                if (articleNew.Content.Equals(articleOld.Content))
                {
                    item.Content = articleOld.Content;
                }
                else
                {
                    item.Content = articleNew.Content;
                }
            }

            // Description follows the same null-or-empty rule as Content: an empty incoming
            // description keeps the stored one.
            if (string.IsNullOrEmpty(articleNew.Description))
            {
                item.Description = articleOld.Description;
            }
            else
            {
                if (articleNew.Description.Equals(articleOld.Description))
                {
                    item.Description = articleOld.Description;
                }
                else
                {
                    item.Description = articleNew.Description;
                }
            }

            item.GroupId = articleNew.GroupId.Equals(null) ? articleOld.GroupId : articleNew.GroupId;
            item.HitTotal = articleNew.HitTotal.Equals(null) ? articleOld.HitTotal : articleNew.HitTotal;
            // Id comes from the incoming article with no fallback to the stored one, so the caller
            // must set it on articleNew.
            item.Id = articleNew.Id;

            // InterfaceId is checked for null only. An empty incoming string is not treated as
            // missing: unless the stored value is also empty, it replaces the stored value.
            if (articleNew.InterfaceId == null)
            {
                item.InterfaceId = articleOld.InterfaceId;
            }
            else
            {
                if (articleNew.InterfaceId.Equals(articleOld.InterfaceId))
                {
                    item.InterfaceId = articleOld.InterfaceId;
                }
                else
                {
                    item.InterfaceId = articleNew.InterfaceId;
                }
            }

            // IsPublic has no missing-value fallback. Whatever the incoming object holds wins, so
            // a default value on articleNew overwrites the stored flag. Public on the line further
            // down behaves the same way.
            item.IsPublic = articleNew.IsPublic.Equals(articleOld.IsPublic) ? articleOld.IsPublic : articleNew.IsPublic;

            // Keyword uses a null-only check, unlike Title and Content. An incoming empty keyword
            // therefore clears the stored keyword, while null keeps it.
            if (articleNew.Keyword == null)
            {
                item.Keyword = articleOld.Keyword;
            }
            else
            {
                if (articleNew.Keyword.Equals(articleOld.Keyword))
                {
                    item.Keyword = articleOld.Keyword;
                }
                else
                {
                    item.Keyword = articleNew.Keyword;
                }
            }

            // ProjectId equal to null keeps the stored project. Any other value is compared with
            // the stored one, and in both outcomes the result equals the incoming value.
            if (articleNew.ProjectId.Equals(null))
            {
                item.ProjectId = articleOld.ProjectId;
            }
            else
            {
                if (articleNew.ProjectId.Equals(articleOld.ProjectId))
                {
                    item.ProjectId = articleOld.ProjectId;
                }
                else
                {
                    item.ProjectId = articleNew.ProjectId;
                }
            }

            item.Public = articleNew.Public.Equals(articleOld.Public) ? articleOld.Public : articleNew.Public;
            // The next lines carry over RatingTotal, ReasonId, ResponsibleId and StateId from
            // articleOld whenever the incoming value equals null.
            item.RatingTotal = articleNew.RatingTotal.Equals(null) ? articleOld.RatingTotal : articleNew.RatingTotal;
            item.ReasonId = articleNew.ReasonId.Equals(null)? articleOld.ReasonId : articleNew.ReasonId;
            item.ResponsibleId = articleNew.ResponsibleId.Equals(null) ? articleOld.ResponsibleId : articleNew.ResponsibleId;
            item.StateId = articleNew.StateId.Equals(null) ? articleOld.StateId : articleNew.StateId;

            // The service Identifier is compared against the stored StrId field. A null or empty
            // Identifier keeps the stored StrId.
            if (string.IsNullOrEmpty(articleNew.Identifier))
            {
                item.StrId = articleOld.StrId;
            }
            else
            {
                if (articleNew.Identifier.Equals(articleOld.StrId))
                {
                    item.StrId = articleOld.StrId;
                }
                else
                {
                    item.StrId = articleNew.Identifier;
                }
            }

            // The service StringStateColor maps onto StringStatusColor, using the null-or-empty
            // rule for text.
            if (string.IsNullOrEmpty(articleNew.StringStateColor))
            {
                item.StringStatusColor = articleOld.StringStatusColor;
            }
            else
            {
                if (articleNew.StringStateColor.Equals(articleOld.StringStatusColor))
                {
                    item.StringStatusColor = articleOld.StringStatusColor;
                }
                else
                {
                    item.StringStatusColor = articleNew.StringStateColor;
                }
            }

            // Title uses the null-or-empty rule, so a blank incoming title never clears the stored
            // title.
            if (string.IsNullOrEmpty(articleNew.Title))
            {
                item.Title = articleOld.Title;
            }
            else
            {
                if (articleNew.Title.Equals(articleOld.Title))
                {
                    item.Title = articleOld.Title;
                }
                else
                {
                    item.Title = articleNew.Title;
                }
            }

            item.TypeId = articleNew.TypeId.Equals(null) ? articleOld.TypeId : articleNew.TypeId;

            // Url also uses the null-or-empty rule. This is the last field merged before the
            // object is returned.
            if (string.IsNullOrEmpty(articleNew.Url))
            {
                item.Url = articleOld.Url;
            }
            else
            {
                if (articleNew.Url.Equals(articleOld.Url))
                {
                    item.Url = articleOld.Url;
                }
                else
                {
                    item.Url = articleNew.Url;
                }
            }

            return item;
        }

        /// <summary>
        /// Convert an entity of type <see cref="Renlaza.Application.Services.Entities.CiInfoAdd"/> to type <see cref="Renlaza.CMDB.Entities.CIInfo"/>
        /// </summary>
        /// <param name="item">Parameter of type <see cref="Renlaza.Application.Services.Entities.CiInfoAdd"/></param>
        /// <returns><see cref="Renlaza.CMDB.Entities.CIInfo"/></returns>
        public static Renlaza.CMDB.Entities.CIInfo ConstructCi(CiInfoAdd item)
        {
            // Builds a new CMDB CI from the add request. A missing Id becomes -1, and other code
            // may read that as "not yet stored". Size is mapped to UnitSize, Unit to UnitId and
            // StringStateColor to StringStatusColor. The five long dates go through
            // Date.LongToDateTime.
            Renlaza.CMDB.Entities.CIInfo result = new Renlaza.CMDB.Entities.CIInfo()
            {
                AssetTag = item.AssetTag,
                BarCode = item.BarCode,
                BrandId = item.BrandId,
                BrandName = item.BrandName,
                CategoryId = item.CategoryId,
                CategoryName = item.CategoryName,
                CostCenterId = item.CostCenterId,
                CostCenterName = item.CostCenterName,
                DepreciationMethod = item.DepreciationMethod,
                Description = item.Description,
                Id = item.Id.HasValue ? (int)item.Id : -1,
                ImageFileName = item.ImageFileName,
                ImpactId = item.ImpactId,
                ImpactName = item.ImpactName,
                InterfaceId = item.InterfaceId,
                LicenseNumber = item.LicenseNumber,
                ManufacturerId = item.ManufacturerId,
                ManufacturerName = item.ManufacturerName,
                ModelId = item.ModelId,
                ModelName = item.ModelName,
                Name = item.Name,
                Price = item.Price,
                ProviderId = item.ProviderId,
                ProviderName = item.ProviderName,
                ReasonId = item.ReasonId,
                ReasonName = item.ReasonName,
                ResidualValue = item.ResidualValue,
                ResponsibleId = item.ResponsibleId,
                ResponsibleName = item.ResponsibleName,
                RFID = item.RFID,
                UnitSize = item.Size,
                Serial = item.Serial,
                StateId = item.StateId,
                StateName = item.StateName,
                StringStatusColor = item.StringStateColor,
                Type = item.Type,
                UnitId = item.Unit,
                UsefulLife = item.UsefulLife,
                Version = item.Version,
                AcceptDate = Date.LongToDateTime(item.AcceptDate),
                CheckinDate = Date.LongToDateTime(item.CheckinDate),
                CheckOutDate = Date.LongToDateTime(item.CheckOutDate),
                InstallationDate = Date.LongToDateTime(item.InstallationDate),
                ReponsibleDate = Date.LongToDateTime(item.ReponsibleDate),
            };
            return result;
        }

        /// <summary>
        /// Metodo para construir objeto CIInfo para actualización
        /// </summary>
        public static Renlaza.CMDB.Entities.CIInfo ConstructCiUpdate(CiInfoAdd ciNew, Renlaza.CMDB.Entities.CIInfo ciOld)
        {
            // Merges an incoming CI over the stored CI into a new object. Dates are taken from
            // ciNew when they HasValue and converted to DateTime. Otherwise they stay as the
            // stored DateTime. Strings fall back to the stored value when null or empty, and ids
            // fall back when they equal null.
            Renlaza.CMDB.Entities.CIInfo item = new Renlaza.CMDB.Entities.CIInfo();
            item.AcceptDate = ciNew.AcceptDate.HasValue ? Date.LongToDateTime(ciNew.AcceptDate) : ciOld.AcceptDate;
            // Text fields use IsNullOrEmpty, so an empty incoming AssetTag, BarCode, Description,
            // LicenseNumber, Name, RFID, Size or Serial keeps the stored value and cannot clear
            // it.
            item.AssetTag = string.IsNullOrEmpty(ciNew.AssetTag) ? ciOld.AssetTag : ciNew.AssetTag;
            item.BarCode = string.IsNullOrEmpty(ciNew.BarCode) ? ciOld.BarCode : ciNew.BarCode;
            item.BrandId = ciNew.BrandId.Equals(null) ? ciOld.BrandId : ciNew.BrandId;
            item.CategoryId = ciNew.CategoryId.Equals(null) ? ciOld.CategoryId : ciNew.CategoryId;
            item.CheckinDate = ciNew.CheckinDate.HasValue ? Date.LongToDateTime(ciNew.CheckinDate) : ciOld.CheckinDate;
            item.CheckOutDate = ciNew.CheckOutDate.HasValue ? Date.LongToDateTime(ciNew.CheckOutDate) : ciOld.CheckOutDate;
            item.CostCenterId = ciNew.CostCenterId.Equals(null) ? ciOld.CostCenterId : ciNew.CostCenterId;
            // DepreciationMethod is copied from ciNew with no fallback, so the incoming value
            // replaces the stored one even when it is unset.
            item.DepreciationMethod = ciNew.DepreciationMethod;
            item.Description = string.IsNullOrEmpty(ciNew.Description) ? ciOld.Description : ciNew.Description;
            // Id has no fallback to ciOld. It is -1 when ciNew.Id has no value.
            item.Id = ciNew.Id.HasValue ? (int)ciNew.Id : -1;
            item.ImpactId = ciNew.ImpactId.Equals(null) ? ciOld.ImpactId : ciNew.ImpactId;
            item.InstallationDate = ciNew.InstallationDate.HasValue ? Date.LongToDateTime(ciNew.InstallationDate) : ciOld.InstallationDate;
            item.LicenseNumber = string.IsNullOrEmpty(ciNew.LicenseNumber) ? ciOld.LicenseNumber : ciNew.LicenseNumber;
            item.ManufacturerId = ciNew.ManufacturerId.Equals(null) ? ciOld.ManufacturerId : ciNew.ManufacturerId;
            item.ModelId = ciNew.ModelId.Equals(null) ? ciOld.ModelId : ciNew.ModelId;
            item.Name = string.IsNullOrEmpty(ciNew.Name) ? ciOld.Name : ciNew.Name;
            // Price, ResidualValue, Unit and UsefulLife use a null check rather than Equals(null).
            // Each one falls back to the stored value when the incoming value is null.
            item.Price = ciNew.Price == null ? ciOld.Price : ciNew.Price;
            item.ProviderId = ciNew.ProviderId.Equals(null) ? ciOld.ProviderId : ciNew.ProviderId;
            item.ReasonId = ciNew.ReasonId.Equals(null) ? ciOld.ReasonId : ciNew.ReasonId;
            item.ResidualValue = ciNew.ResidualValue == null ? ciOld.ResidualValue : ciNew.ResidualValue;
            item.ResponsibleId = ciNew.ResponsibleId.Equals(null) ? ciOld.ResponsibleId : ciNew.ResponsibleId;
            item.ReponsibleDate = ciNew.ReponsibleDate.HasValue ? Date.LongToDateTime(ciNew.ReponsibleDate) : ciOld.ReponsibleDate;
            item.RFID = string.IsNullOrEmpty(ciNew.RFID) ? ciOld.RFID : ciNew.RFID;
            // The incoming Size field lands in UnitSize, and the stored UnitSize is the fallback.
            item.UnitSize = string.IsNullOrEmpty(ciNew.Size) ? ciOld.UnitSize : ciNew.Size;
            item.Serial = string.IsNullOrEmpty(ciNew.Serial) ? ciOld.Serial : ciNew.Serial;
            item.StateId = ciNew.StateId.Equals(null) ? ciOld.StateId : ciNew.StateId;
            // Type is taken only from the stored CI, so an update request cannot change a CI's
            // type.
            item.Type = ciOld.Type;
            item.UnitId = ciNew.Unit == null ? ciOld.UnitId : ciNew.Unit;
            item.UsefulLife = ciNew.UsefulLife == null ? ciOld.UsefulLife : ciNew.UsefulLife;
            // Display names such as BrandName, CategoryName, ModelName and StateName are not
            // assigned here, so the returned object carries only ids for those relations.
            return item;
        }

        /// <summary>
        /// Convert an entity of type <see cref="Renlaza.Application.Services.Entities.CompanyInfo"/> to type <see cref="Renlaza.ASMS.Entities.CompanyInfo"/>
        /// </summary>
        /// <param name="item"><see cref="Renlaza.Application.Services.Entities.CompanyInfo"/></param>
        /// <returns><see cref="Renlaza.ASMS.Entities.CompanyInfo"/></returns>
        public static Renlaza.ASMS.Entities.CompanyInfo ConstructCompany(Entities.CompanyInfo item)
        {
            // Builds an ASMS company in which every optional text field is turned from null into
            // string.Empty. Name and the ids are copied unchanged, so a null Name stays null.
            // Mobile maps to Mobil, StateId to StatusId and IsActive to isActive.
            return new Renlaza.ASMS.Entities.CompanyInfo()
            {
                Address1 = item.Address1 == null ? string.Empty : item.Address1,
                Address2 = item.Address2 == null ? string.Empty : item.Address2,
                Address3 = item.Address3 == null ? string.Empty : item.Address3,
                CityId = item.CityId,
                CityName = item.CityName == null ? string.Empty : item.CityName,
                Contact = item.Contact == null ? string.Empty : item.Contact,
                CountryId = item.CountryId,
                CountryName = item.CountryName == null ? string.Empty : item.CountryName,
                Description = item.Description == null ? string.Empty : item.Description,
                Email = item.Email == null ? string.Empty : item.Email,
                Ext = item.Ext == null ? string.Empty : item.Ext,
                FaxNumber = item.FaxNumber == null ? string.Empty : item.FaxNumber,
                Id = item.Id,
                isActive = item.IsActive,
                Location = item.Location == null ? string.Empty : item.Location,
                Mobil = item.Mobile == null ? string.Empty : item.Mobile,
                Name = item.Name,
                Nit = item.Nit == null ? string.Empty : item.Nit,
                Phone1 = item.Phone1 == null ? string.Empty : item.Phone1,
                Phone2 = item.Phone2 == null ? string.Empty : item.Phone2,
                Phone3 = item.Phone3 == null ? string.Empty : item.Phone3,
                StatusId = item.StateId,
                WebSiteURL = item.WebSiteURL == null ? string.Empty : item.WebSiteURL
            };
        }

        /// <summary>
        /// Convierte de Services.EventInfo a ASDK.EventInfo
        /// </summary>
        /// <param name="obj">Parametro Services.EventInfo</param>
        public static Renlaza.ASDK.Entities.EventInfo ConstructEventDetail(Entities.EventInfo obj)
        {
            // Builds an ASDK event from a service event. The service CategoryName is mapped onto
            // SourceName, and CreatedDate is converted from a long with Date.LongToDateTime.
            Renlaza.ASDK.Entities.EventInfo result = new Renlaza.ASDK.Entities.EventInfo
            {
                CiId = obj.CiId,
                CreatedDate = Date.LongToDateTime(obj.CreatedDate),
                Description = obj.Description,
                GroupId = obj.GroupId,
                Identifier = obj.Identifier,
                LogName = obj.LogName,
                MachineName = obj.MachineName,
                PriorityId = obj.PriorityId,
                ProjectId = obj.ProjectId,
                ResponsibleId = obj.ResponsibleId,
                SourceName = obj.CategoryName,
                StateId = obj.StateId,
                Type = obj.Type,
                FinalStatus = obj.FinalStatus,
                Id = obj.Id,
                PreviousStateId = obj.PreviousStateId,
                Recurrence = obj.Recurrence,
                Value = obj.Value
            };

            // When the converted CreatedDate has no value, it is set to DateTime.Now, the local
            // clock at conversion time.
            if (!result.CreatedDate.HasValue)
            {
                result.CreatedDate = System.DateTime.Now;
            }

            return result;
        }

        /// <summary>
        /// Metodo para construir objeto ItemData
        /// </summary>
        public static ItemData ConstructItem(Renlaza.ASDK.Entities.ItemInfo item, Generic.Language language = Generic.Language.Esp)
        {
            // Builds the list-row ItemData for an ASDK item in the requested language, which
            // defaults to Esp. EstimatedDate becomes ExpectedDate, FinalStatus becomes
            // FinalStateId and Rev becomes ItemVersion, and the type name is translated from the
            // enum's name. Time is CurrentTime rounded to two decimals, for example 1.456 becomes
            // 1.46, and a missing CurrentTime becomes 0.
            ItemData result = new ItemData
            {
                AuthorId = item.AuthorId,
                AuthorName = item.AuthorName,
                BackgroundColorRgb = item.BackgroundColorRgb,
                CategoryHierarchy = item.CategoryHierarchy,
                CategoryId = item.CategoryId,
                CategoryName = item.CategoryName,
                CiAssetTag = item.CiAssetTag,
                CiId = item.CiId,
                CiName = item.CiName,
                CiSerial = item.CiSerial,
                ClosedDate = Date.DateToLong(item.ClosedDate),
                CompanyId = item.CompanyId,
                CompanyName = item.CompanyName,
                CustomerId = item.CustomerId,
                CustomerName = item.CustomerName,
                ExpectedDate = Date.DateToLong(item.EstimatedDate),
                EstimatedTime = item.EstimatedTime,
                FinalStateId = item.FinalStatus,
                ForegroundColorRgb = item.ForegroundColorRgb,
                GroupId = item.GroupId,
                GroupName = item.GroupName,
                Id = item.Id,
                IdByProject = item.IdbyProject,
                IsClosed = item.isClosed,
                ItemType = item.Type,
                ItemTypeName = TranslateLabel.Translate(language, item.Type.ToString()),
                ItemVersion = item.Rev,
                ModelId = item.ModelId,
                ModelName = item.ModelName,
                OlaId = item.OlaId,
                OlaName = item.OlaName,
                OpenedDate = Date.DateToLong(item.OpenedDate),
                Progress = item.CurrentProgress,
                ProjectId = item.ProjectId,
                ProjectName = item.ProjectName,
                ProviderId = item.ProviderId,
                ProviderName = item.ProviderName,
                RealDate = Date.DateToLong(item.RealDate),
                ReasonId = item.ReasonId,
                ReasonName = item.ReasonName,
                ReceptorId = item.ReceptorId,
                ReceptorName = item.ReceptorName,
                RegistryTypeId = item.RegistryTypeId,
                RegistryTypeName = item.RegistryTypeName,
                ResponsibleId = item.ResponsibleId,
                ResponsibleName = item.ResponsibleName,
                ServiceId = item.ServiceId,
                ServiceName = item.ServiceName,
                SlaId = item.SlaId,
                SlaName = item.SlaName,
                StateId = item.StateId,
                StateName = item.StateName,
                Subject = item.Subject,
                Time = item.CurrentTime.HasValue ? System.Math.Round((double)item.CurrentTime, 2) : 0,
                UcId = item.UcId,
                UcName = item.UcName,
                UnitName = item.UnitName
            };

            // ClosenessToExpiration is set only when CurrentProgress has a value. Otherwise it
            // stays at the ItemData default.
            if (item.CurrentProgress != null)
            {
                // Progress thresholds: 100 or more is Expired, and 80 through 99 is AlmostExpired.
                // Anything else, including negative values, is OnProgress. For example, 85 gives
                // AlmostExpired and 40 gives OnProgress.
                if (item.CurrentProgress >= 100)
                {
                    result.ClosenessToExpiration = Generic.Expired.Expired;
                }
                else if (item.CurrentProgress >= 80 && item.CurrentProgress <= 99)
                {
                    result.ClosenessToExpiration = Generic.Expired.AlmostExpired;
                }
                else
                {
                    result.ClosenessToExpiration = Generic.Expired.OnProgress;
                }
            }

            // ImpactId and ImpactName are filled only for a positive id. A null, zero or negative
            // id leaves both unset on the result.
            if (item.ImpactId != null && item.ImpactId > 0)
            {
                result.ImpactId = item.ImpactId;
                if (!string.IsNullOrEmpty(item.ImpactName))
                {
                    result.ImpactName = TranslateLabel.Translate(language, item.ImpactName);
                }
                else
                {
                    // When the id is positive but no name came back, the translated "DataNotFound"
                    // label is shown in place of a name. Urgency and priority below do the same.
                    result.ImpactName = TranslateLabel.Translate(language, "DataNotFound");
                }
            }

            // Urgency follows the same rule as impact: only a positive UrgencyId fills UrgencyId
            // and a translated UrgencyName.
            if (item.UrgencyId != null && item.UrgencyId > 0)
            {
                result.UrgencyId = item.UrgencyId == null ? (double?)null : item.UrgencyId;
                if (!string.IsNullOrEmpty(item.UrgencyName))
                {
                    result.UrgencyName = TranslateLabel.Translate(language, item.UrgencyName);
                }
                else
                {
                    result.UrgencyName = TranslateLabel.Translate(language, "DataNotFound");
                }
            }

            // Priority follows the same rule: only a positive PriorityId fills PriorityId and a
            // translated PriorityName.
            if (item.PriorityId != null && item.PriorityId > 0)
            {
                result.PriorityId = item.PriorityId;
                if (!string.IsNullOrEmpty(item.PriorityName))
                {
                    result.PriorityName = TranslateLabel.Translate(language, item.PriorityName);
                }
                else
                {
                    result.PriorityName = TranslateLabel.Translate(language, "DataNotFound");
                }
            }

            // For tasks (stored as SCHEDULE) the generic slots are read back as follows. AddInt3 is
            // the parent id, AddStr1 the parent id by project, AddInt1 the duration, AddDate1 and
            // AddDate2 the initial and final dates, and AddInt4 the template id.
            if (item.Type == Renlaza.ASMS.Entities.RenlazaType.SCHEDULE)
            {
                result.ParentId = item.AddInt3;
                result.ParentIdByProject = item.AddStr1;
                result.Duration = item.AddInt1;
                result.FinalDate = Date.DateToLong(item.AddDate2);
                result.InitialDate = Date.DateToLong(item.AddDate1);
                result.TemplateId = item.AddInt4;

                // Without AddInt6, both ParentItemTypeId and ParentItemType stay unset on the
                // result. The raw number is kept in ParentItemTypeId next to its translated name.
                if (item.AddInt6 != null)
                {
                    result.ParentItemTypeId = item.AddInt6;
                    // AddInt6 holds the parent item type as a RenlazaType number. It is parsed to
                    // the enum and its name is translated for display.
                    result.ParentItemType = TranslateLabel.Translate(language, Validator.ParseEnum<RenlazaType>((item.AddInt6).ToString(), "ParentItemType").ToString());
                }
            }

            // IsVotingProcess is decided only when the item has a state. With no StateId, it stays
            // at its default.
            if (result.StateId != null)
            {
                // IApprovals is resolved from the Factory on every call. Building many rows
                // therefore makes one resolution and one GetObjectVoting lookup per item that has
                // a state.
                IApprovals approvalService = Renlaza.ASMS.Business.Factory.Resolve<IApprovals>();
                var stateApproval = approvalService.GetObjectVoting((int)result.StateId);
                if (stateApproval == null)
                {
                    result.IsVotingProcess = false;
                }
                else
                {
                    // Only an Active value equal to 1 marks the state as a voting state. Any other
                    // value, or a missing voting record, gives false.
                    if (stateApproval.Active.Equals(1))
                    {
                        result.IsVotingProcess = true;
                    }
                    else
                    {
                        result.IsVotingProcess = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Metodo para construir objeto ASDK.ItemInfo
        /// </summary>
        public static Renlaza.ASDK.Entities.ItemInfo ConstructItem(Entities.ItemInfo item)
        {
            // Builds the ASDK item for saving from a service item. A ReasonId of -1 becomes null,
            // so -1 is read as "no reason". IdByProject maps to IdbyProject. Type-specific fields
            // are placed into generic slots by the switch below.
            var result = new Renlaza.ASDK.Entities.ItemInfo
            {
                CategoryId = item.CategoryId,
                Cause = item.Cause,
                CiId = item.CiId,
                Commentary = item.Commentary,
                CompanyId = item.CompanyId,
                Cost = item.Cost,
                CustomerId = item.CustomerId,
                Description = item.Description,
                Effort = item.Effort,
                GroupId = item.GroupId,
                Id = item.Id,
                IdbyProject = item.IdByProject,
                ImpactId = item.ImpactId,
                ModelId = item.ModelId,
                Price = item.Price,
                PriorityId = item.PriorityId,
                ProjectId = item.ProjectId,
                ProviderId = item.ProviderId,
                ReasonId = item.ReasonId.Equals(-1) ? null : item.ReasonId,
                RegistryTypeId = item.RegistryTypeId,
                ReceptorId = item.ReceptorId,
                ResponsibleId = item.ResponsibleId,
                ServiceId = item.ServiceId,
                StateId = item.StateId,
                Subject = item.Subject,
                Type = item.Type,
                UnitId = item.UnitId,
                UrgencyId = item.UrgencyId
            };

            // The NoHtml companions are computed from the copied Commentary, Description and Cause
            // through Item.GetNohtmlText. A null or empty source gives string.Empty without
            // calling the helper.
            result.CommentaryNoHtml = string.IsNullOrEmpty(result.Commentary) ? string.Empty : Item.GetNohtmlText(result.Commentary);
            result.DescriptionNoHtml = string.IsNullOrEmpty(result.Description) ? string.Empty : Item.GetNohtmlText(result.Description); 
            result.CauseNoHtml = string.IsNullOrEmpty(result.Cause) ? string.Empty : Item.GetNohtmlText(result.Cause); 

            // The switch stores type-specific fields in the generic AddDate, AddInt, AddStr and
            // AddBool slots. ConstructItemDetail reads these slots back per type, and
            // ConstructItemUpdate merges them, so changing which slot holds a field means changing
            // those methods together.
            switch ((RenlazaType)result.Type)
            {
                case RenlazaType.Change:
                    // For a Change, the eight phase dates fill AddDate1 through AddDate8 in this
                    // order: construction, test, installation, then PSO, each as an initial and
                    // final pair. RiskId goes into AddInt1.
                    result.AddDate1 = Date.LongToDateTime(item.ConstructionInitialDate); // Fecha inicial de construcción
                    result.AddDate2 = Date.LongToDateTime(item.ConstructionFinalDate); // Fecha final de construcción
                    result.AddDate3 = Date.LongToDateTime(item.TestInitialDate);
                    result.AddDate4 = Date.LongToDateTime(item.TestFinalDate);
                    result.AddDate5 = Date.LongToDateTime(item.InstalationInitialDate);
                    result.AddDate6 = Date.LongToDateTime(item.InstalationFinalDate);
                    result.AddDate7 = Date.LongToDateTime(item.PSOInitialDate);
                    result.AddDate8 = Date.LongToDateTime(item.PSOFinalDate);
                    result.AddInt1 = item.RiskId;
                    break;

                // For Cases, only PriorityReason is stored, in AddStr1.
                case RenlazaType.Cases:
                    result.AddStr1 = item.PriorityReason;
                    break;

                // For a Problem, the four text fields take AddStr2 to AddStr5, and the three flags
                // KnownError, MajorProblem and ThirdParty take AddBool1 to AddBool3.
                case RenlazaType.Problem:
                    result.AddStr2 = item.CorrectActions;
                    result.AddStr3 = item.IncorrectActions;
                    result.AddStr4 = item.Recomendations;
                    result.AddStr5 = item.FollowUpActions;
                    result.AddBool1 = item.KnownError;
                    result.AddBool2 = item.MajorProblem;
                    result.AddBool3 = item.ThirdParty;
                    break;

                // For a Task, only RiskId is stored, in AddInt1.
                case RenlazaType.Task:
                    result.AddInt1 = item.RiskId;
                    break;

                // For a Release, Duration, ParentIdByProject, ParentId and TemplateId fill AddInt1
                // to AddInt4, and the initial and final dates fill AddDate1 and AddDate2.
                case RenlazaType.Release:
                    result.AddInt1 = item.Duration;
                    result.AddInt2 = item.ParentIdByProject;
                    result.AddInt3 = item.ParentId;
                    result.AddInt4 = item.TemplateId;
                    result.AddDate1 = Date.LongToDateTime(item.InitialDate);
                    result.AddDate2 = Date.LongToDateTime(item.FinalDate);
                    break;

                // Request and Incident add no slot data, and any type without a case here also
                // leaves every slot at its default.
                case RenlazaType.Request:
                    break;
                case RenlazaType.Incident:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Metodo para construir objeto Services.ItemData para despliegue de detalle de item
        /// </summary>
        public static ItemObject ConstructItemDetail(Renlaza.ASDK.Entities.ItemInfo item, Generic.Language lang = Generic.Language.Esp)
        {
            // Builds the full detail view of an ASDK item in the given language. Ids, names and
            // dates are copied, and impact, priority and urgency names are translated when
            // present. After that, the voting flag, the risk lookup and the type-specific slot
            // fields are added.
            ItemObject result = new ItemObject();
            result.AuthorId = (int)item.AuthorId;
            result.AuthorName = item.AuthorName;
            result.BackgroundColorRgb = item.BackgroundColorRgb;
            result.CalendarSlaId = item.CalendarSlaId;
            result.CalendarOlaId = item.CalendarOlaId;
            result.CalendarUcId = item.CalendarUcId;
            result.CategoryHierarchy = item.CategoryHierarchy;
            result.CategoryId = item.CategoryId;
            result.CategoryName = item.CategoryName;
            result.Cause = item.Cause;
            result.CiId = item.CiId;
            result.CiName = item.CiName;
            result.Commentary = item.Commentary;
            result.CompanyId = item.CompanyId;
            result.CompanyName = item.CompanyName;
            result.Cost = item.Cost;
            result.CurrentProgress = item.CurrentProgress;
            // A missing CurrentTime is shown as 0. A present value is rounded to two decimals, for
            // example 2.345 becomes 2.35 under Math.Round's default midpoint rule.
            result.CurrentTime = item.CurrentTime.HasValue ? System.Math.Round((double)item.CurrentTime, 2) : 0;
            result.CustomerId = item.CustomerId;
            result.CustomerName = item.CustomerName;
            result.Description = item.Description;
            // Unlike CurrentTime, a null EstimatedTime stays null. Only a present value is rounded
            // to two decimals.
            result.EstimatedTime = item.EstimatedTime == null ? item.EstimatedTime : System.Math.Round((double)item.EstimatedTime, 2);
            result.Effort = item.Effort;
            result.FinalStatus = item.FinalStatus;
            result.ForegroundColorRgb = item.ForegroundColorRgb;
            result.GroupId = item.GroupId;
            result.GroupName = item.GroupName;
            result.Id = item.Id;
            result.IdByProject = item.IdbyProject;
            result.ImpactId = item.ImpactId;
            // An empty or null ImpactName stays null instead of being translated. PriorityName and
            // UrgencyName below behave the same way.
            result.ImpactName = string.IsNullOrEmpty(item.ImpactName) ? null : TranslateLabel.Translate(lang, item.ImpactName);
            result.InterfaceId = item.InterfaceId;
            result.IsClosed = item.isClosed;
            result.ItemType = item.Type;
            // ItemType, ItemTypeId and Type all receive the same item.Type value, and ItemTypeName
            // receives its translated enum name.
            result.ItemTypeId = item.Type;
            result.ItemTypeName = TranslateLabel.Translate(lang, item.Type.ToString());
            result.ItemVersion = item.Rev;
            result.ModelId = item.ModelId;
            result.ModelName = item.ModelName;
            result.ModifierId = item.ModifierId;
            result.ModifierName = item.ModifierName;
            result.OlaId = item.OlaId;
            result.OlaName = item.OlaName;
            result.PreviousStateId = item.PreviousStateId;
            result.Price = item.Price;
            result.PriorityId = item.PriorityId;
            result.PriorityName = string.IsNullOrEmpty(item.PriorityName) ? null : TranslateLabel.Translate(lang, item.PriorityName);
            // Progress is CurrentProgress rounded to two decimals, or null when missing, while
            // CurrentProgress above keeps the unrounded value.
            result.Progress = item.CurrentProgress == null ? item.CurrentProgress : System.Math.Round((double)item.CurrentProgress, 2);
            result.ProjectId = item.ProjectId;
            result.ProjectName = item.ProjectName;
            result.ProviderId = item.ProviderId;
            result.ProviderName = item.ProviderName;
            result.ReasonId = item.ReasonId;
            result.ReasonName = item.ReasonName;
            result.ReceptorId = item.ReceptorId;
            result.ReceptorName = item.ReceptorName;
            result.RegistryTypeId = item.RegistryTypeId;
            result.RegistryTypeName = item.RegistryTypeName;
            result.ResponsibleId = item.ResponsibleId;
            result.ResponsibleName = item.ResponsibleName;
            result.Rev = item.Rev;
            result.ServiceId = item.ServiceId;
            result.ServiceName = item.ServiceName;
            result.SlaId = item.SlaId;
            result.SlaName = item.SlaName;
            result.StateId = item.StateId;
            result.StateName = item.StateName;
            result.Subject = item.Subject;
            result.SurveyToken = item.SurveyToken;
            result.Type = item.Type;
            result.UcId = item.UcId;
            result.UcName = item.UcName;
            result.UnitId = item.UnitId;
            result.UnitName = item.UnitName;
            result.UrgencyId = item.UrgencyId;
            result.UrgencyName = string.IsNullOrEmpty(item.UrgencyName) ? null : TranslateLabel.Translate(lang, item.UrgencyName);
            // The five DateTime fields are turned into long values through Date.DateToLong for the
            // service object.
            result.ClosedDate = Date.DateToLong(item.ClosedDate);
            result.EstimatedDate = Date.DateToLong(item.EstimatedDate);
            result.ModifiedDate = Date.DateToLong(item.ModifiedDate);
            result.OpenedDate = Date.DateToLong(item.OpenedDate);
            result.RealDate = Date.DateToLong(item.RealDate);

            // The NoHtml companions follow the same empty-to-string.Empty rule used when saving an
            // item.
            result.CommentaryNoHtml = string.IsNullOrEmpty(result.Commentary) ? string.Empty : Item.GetNohtmlText(result.Commentary); 
            result.DescriptionNoHtml = string.IsNullOrEmpty(result.Description) ? string.Empty : Item.GetNohtmlText(result.Description);
            result.CauseNoHtml = string.IsNullOrEmpty(result.Cause) ? string.Empty : Item.GetNohtmlText(result.Cause); 

            // The voting check repeats the one in ConstructItem: only a state whose voting record
            // has Active equal to 1 gives true.
            if (result.StateId != null)
            {
                IApprovals approvalService = Renlaza.ASMS.Business.Factory.Resolve<IApprovals>();
                var stateApproval = approvalService.GetObjectVoting((int)result.StateId);
                if (stateApproval == null)
                {
                    result.IsVotingProcess = false;
                }
                else
                {
                    if (stateApproval.Active.Equals(1))
                    {
                        result.IsVotingProcess = true;
                    }
                    else
                    {
                        result.IsVotingProcess = false;
                    }
                }
            }

            // The risk record is looked up by model and state before the switch, for every item
            // type. Only the Change and Request cases read it, to set HaveRisk.
            IRisk risk = Renlaza.ASMS.Business.Factory.Resolve<IRisk>();
            RiskInfo riskModel = risk.GetbyModel((int)item.ModelId, (int)item.StateId);
            switch (item.Type)
            {
                case RenlazaType.Change:
                    result.ConstructionInitialDate = Date.DateToLong(item.AddDate1); // Fecha inicial de construcción
                    result.ConstructionFinalDate = Date.DateToLong(item.AddDate2);
                    result.EmailOriginationDate = Date.DateToLong(item.CreatedDate);
                    // HaveRisk is true exactly when GetbyModel returned a record.
                    result.HaveRisk = riskModel == null ? false : true;
                    result.TestInitialDate = Date.DateToLong(item.AddDate3);
                    result.TestFinalDate = Date.DateToLong(item.AddDate4);
                    result.InstalationInitialDate = Date.DateToLong(item.AddDate5);
                    result.InstalationFinalDate = Date.DateToLong(item.AddDate6);
                    result.PSOInitialDate = Date.DateToLong(item.AddDate7);
                    result.PSOFinalDate = Date.DateToLong(item.AddDate8);
                    // The risk label is derived only when AddInt1 holds a risk id. Otherwise
                    // RiskId and RiskName stay unset.
                    if (item.AddInt1 != null)
                    {
                        result.RiskId = item.AddInt1;
                        switch (result.RiskId)
                        {
                            case 1:
                                // The label key is written back into the input item's AddStr1, so
                                // the caller's ASDK item is changed by this call. The mapping is 1
                                // to LOW, 2 to MEDIUM, 3 to HIGH, and anything else to an empty
                                // string.
                                item.AddStr1 = "LOW";
                                break;
                            case 2:
                                item.AddStr1 = "MEDIUM";
                                break;
                            case 3:
                                item.AddStr1 = "HIGH";
                                break;
                            default:
                                item.AddStr1 = string.Empty;
                                break;
                        }

                        // The key is translated into the requested language. For example, RiskId 2
                        // picks "MEDIUM" and RiskName becomes its translation, while RiskId 7
                        // passes an empty string to Translate.
                        result.RiskName = TranslateLabel.Translate(lang, item.AddStr1);
                    }

                    break;

                // A Problem reads back the slots written when saving: AddStr2 to AddStr5 for the
                // action texts and recommendations, and AddBool1 to AddBool3 for the flags.
                case RenlazaType.Problem:
                    result.CorrectActions = item.AddStr2;
                    result.IncorrectActions = item.AddStr3;
                    result.Recomendations = item.AddStr4;
                    result.FollowUpActions = item.AddStr5;
                    result.KnownError = item.AddBool1;
                    result.MajorProblem = item.AddBool2;
                    result.ThirdParty = item.AddBool3;
                    break;

                // Cases read PriorityReason from AddStr1 and take the email origination date from
                // CreatedDate.
                case RenlazaType.Cases:
                    result.PriorityReason = item.AddStr1;
                    result.EmailOriginationDate = Date.DateToLong(item.CreatedDate);
                    break;

                // A Request gets the email origination date and the HaveRisk flag, but no risk id
                // or name.
                case RenlazaType.Request:
                    result.EmailOriginationDate = Date.DateToLong(item.CreatedDate);
                    result.HaveRisk = riskModel == null ? false : true;
                    break;

                // Task and Survey share the risk mapping used for Change. Here too it writes the
                // label key into the input item's AddStr1 before translating it.
                case RenlazaType.Task:
                case RenlazaType.Survey:
                    if (item.AddInt1 != null)
                    {
                        result.RiskId = item.AddInt1;
                        switch (result.RiskId)
                        {
                            case 1:
                                item.AddStr1 = "LOW";
                                break;
                            case 2:
                                item.AddStr1 = "MEDIUM";
                                break;
                            case 3:
                                item.AddStr1 = "HIGH";
                                break;
                            default:
                                item.AddStr1 = string.Empty;
                                break;
                        }

                        result.RiskName = TranslateLabel.Translate(lang, item.AddStr1);
                    }
                    break;

                // A Release reads Duration from AddInt1, ParentIdByProject from AddStr1, ParentId
                // from AddInt3 and TemplateId from AddInt4.
                case RenlazaType.Release:
                    result.Duration = item.AddInt1;
                    result.ParentIdByProject = item.AddStr1;
                    result.ParentId = item.AddInt3;
                    result.TemplateId = item.AddInt4;
                    // AddInt6 is present only when the release has a parent item. When it is
                    // present, the parent type is parsed from its RenlazaType number and
                    // translated.
                    if (item.AddInt6 != null)
                    {
                        result.ParentItemTypeId = item.AddInt6;
                        result.ParentItemType = TranslateLabel.Translate(lang, Validator.ParseEnum<RenlazaType>((item.AddInt6).ToString(), "ParentItemType").ToString());
                    }

                    // The release window comes from AddDate1 and AddDate2, converted to long
                    // values.
                    result.InitialDate = Date.DateToLong(item.AddDate1);
                    result.FinalDate = Date.DateToLong(item.AddDate2);
                    break;

                // Incident, and any type without a case, gets only the common fields set above.
                case RenlazaType.Incident:
                    break;
            }

            // IsFeeAvailable is set to true for every item, whatever its type or state.
            result.IsFeeAvailable = true;

            return result;
        }

        /// <summary>
        /// Metodo para construir objeto ItemInfo para actualización
        /// </summary>
        public static Renlaza.ASDK.Entities.ItemInfo ConstructItemUpdate(Entities.ItemInfo itemNew, Renlaza.ASDK.Entities.ItemInfo itemOld)
        {
            // Merges an incoming service item over the stored ASDK item into a new object. Most
            // nullable ids keep the stored value when null, and several are cleared to null when
            // the incoming value equals 0. Text falls back to stored when null or empty, and
            // type-specific slots are merged by the stored type.
            Renlaza.ASDK.Entities.ItemInfo item = new Renlaza.ASDK.Entities.ItemInfo();
            // BackgroundColorRgb uses the null-or-empty rule: a blank incoming colour keeps the
            // stored one, and any other value is taken.
            if (string.IsNullOrEmpty(itemNew.BackgroundColorRgb))
            {
                item.BackgroundColorRgb = itemOld.BackgroundColorRgb;
            }
            else
            {
                if (itemNew.BackgroundColorRgb.Equals(itemOld.BackgroundColorRgb))
                {
                    item.BackgroundColorRgb = itemOld.BackgroundColorRgb;
                }
                else
                {
                    item.BackgroundColorRgb = itemNew.BackgroundColorRgb;
                }
            }

            // The three calendar ids keep the stored value when null. They have no zero-clearing.
            item.CalendarSlaId = itemNew.CalendarSlaId == null ? itemOld.CalendarSlaId : itemNew.CalendarSlaId;
            item.CalendarOlaId = itemNew.CalendarOlaId == null ? itemOld.CalendarOlaId : itemNew.CalendarOlaId;
            item.CalendarUcId = itemNew.CalendarUcId == null ? itemOld.CalendarUcId : itemNew.CalendarUcId;

            if (string.IsNullOrEmpty(itemNew.CategoryHierarchy))
            {
                item.CategoryHierarchy = itemOld.CategoryHierarchy;
            }
            else
            {
                if (itemNew.CategoryHierarchy.Equals(itemOld.CategoryHierarchy))
                {
                    item.CategoryHierarchy = itemOld.CategoryHierarchy;
                }
                else
                {
                    item.CategoryHierarchy = itemNew.CategoryHierarchy;
                }
            }

            item.CategoryId = (itemNew.CategoryId == null) ? itemOld.CategoryId : itemNew.CategoryId;
            // Cause uses a null-only check, so an incoming empty string replaces the stored cause,
            // while Commentary and Description below keep the stored text on empty.
            item.Cause = itemNew.Cause == null ? itemOld.Cause : itemNew.Cause;

            // Three-way rule for CiId: null keeps the stored CI, 0 clears the link to null, and
            // any other value replaces it. For example, 0 against a stored 15 gives null, and 22
            // gives 22. CompanyId, CustomerId, GroupId, ImpactId, PriorityId, ProviderId,
            // ReasonId, SlaId, RegistryTypeId, UcId, UnitId and UrgencyId follow the same rule.
            if (itemNew.CiId == null)
            {
                item.CiId = itemOld.CiId;
            }
            else
            {
                if (itemNew.CiId.Equals(0))
                {
                    item.CiId = null;
                }
                else
                {
                    item.CiId = itemNew.CiId;
                }
            }

            // Commentary keeps the stored text when the incoming value is null or empty, so a
            // comment cannot be blanked through this method.
            if (string.IsNullOrEmpty(itemNew.Commentary))
            {
                item.Commentary = itemOld.Commentary;
            }
            else
            {
                if (itemNew.Commentary.Equals(itemOld.Commentary))
                {
                    item.Commentary = itemOld.Commentary;
                }
                else
                {
                    item.Commentary = itemNew.Commentary;
                }
            }

            if (itemNew.CompanyId == null)
            {
                item.CompanyId = itemOld.CompanyId;
            }
            else
            {
                if (itemNew.CompanyId.Equals(0))
                {
                    item.CompanyId = null;
                }
                else
                {
                    item.CompanyId = itemNew.CompanyId;
                }
            }

            // Cost, CurrentProgress, CurrentTime, Effort, EstimatedTime and FinalStatus fall back
            // to the stored value only when null. A 0 is taken as a real value.
            item.Cost = (itemNew.Cost == null) ? itemOld.Cost : itemNew.Cost;
            item.CurrentProgress = (itemNew.CurrentProgress == null) ? itemOld.CurrentProgress : itemNew.CurrentProgress;
            item.CurrentTime = (itemNew.CurrentTime == null) ? itemOld.CurrentTime : itemNew.CurrentTime;

            if (itemNew.CustomerId == null)
            {
                item.CustomerId = itemOld.CustomerId;
            }
            else
            {
                if (itemNew.CustomerId.Equals(0))
                {
                    item.CustomerId = null;
                }
                else
                {
                    item.CustomerId = itemNew.CustomerId;
                }
            }

            if (string.IsNullOrEmpty(itemNew.Description))
            {
                item.Description = itemOld.Description;
            }
            else
            {
                if (itemNew.Description.Equals(itemOld.Description))
                {
                    item.Description = itemOld.Description;
                }
                else
                {
                    item.Description = itemNew.Description;
                }
            }

            item.Effort = itemNew.Effort == null ? itemOld.Effort : itemNew.Effort;
            // A present EstimatedDate long is converted through Date.LongToDateTime. A null one
            // keeps the stored DateTime. RealDate further down is handled the same way.
            item.EstimatedDate = itemNew.EstimatedDate == null ? itemOld.EstimatedDate : Date.LongToDateTime(itemNew.EstimatedDate);
            item.EstimatedTime = itemNew.EstimatedTime == null ? itemOld.EstimatedTime : itemNew.EstimatedTime;
            item.FinalStatus = itemNew.FinalStatus == null ? itemOld.FinalStatus : itemNew.FinalStatus;

            if (itemNew.GroupId == null)
            {
                item.GroupId = itemOld.GroupId;
            }
            else
            {
                if (itemNew.GroupId.Equals(0))
                {
                    item.GroupId = null;
                }
                else
                {
                    item.GroupId = itemNew.GroupId;
                }
            }

            // Id is taken from itemNew with no fallback, so the caller must set it.
            item.Id = itemNew.Id;
            // IdByProject, InterfaceId, ModelId, OlaId, PreviousStateId and Price keep the stored
            // value only when null, and have no zero-clearing.
            item.IdbyProject = itemNew.IdByProject == null ? itemOld.IdbyProject : itemNew.IdByProject;

            if (itemNew.ImpactId == null)
            {
                item.ImpactId = itemOld.ImpactId;
            }
            else
            {
                if (itemNew.ImpactId.Equals(0))
                {
                    item.ImpactId = null;
                }
                else
                {
                    item.ImpactId = itemNew.ImpactId;
                }
            }

            item.InterfaceId = itemNew.InterfaceId == null ? itemOld.InterfaceId : itemNew.InterfaceId;
            item.ModelId = (itemNew.ModelId == null) ? itemOld.ModelId : itemNew.ModelId;
            item.OlaId = (itemNew.OlaId == null) ? itemOld.OlaId : itemNew.OlaId;
            item.PreviousStateId = (itemNew.PreviousStateId == null) ? itemOld.PreviousStateId : itemNew.PreviousStateId;
            item.Price = itemNew.Price == null ? itemOld.Price : itemNew.Price;

            if (itemNew.PriorityId == null)
            {
                item.PriorityId = itemOld.PriorityId;
            }
            else
            {
                if (itemNew.PriorityId.Equals(0))
                {
                    item.PriorityId = null;
                }
                else
                {
                    item.PriorityId = itemNew.PriorityId;
                }
            }

            item.ProjectId = (itemNew.ProjectId == null) ? itemOld.ProjectId : itemNew.ProjectId;

            if (itemNew.ProviderId == null)
            {
                item.ProviderId = itemOld.ProviderId;
            }
            else
            {
                if (itemNew.ProviderId.Equals(0))
                {
                    item.ProviderId = null;
                }
                else
                {
                    item.ProviderId = itemNew.ProviderId;
                }
            }

            item.RealDate = itemNew.RealDate == null ? itemOld.RealDate : Date.LongToDateTime(itemNew.RealDate);

            if (itemNew.ReasonId == null)
            {
                item.ReasonId = itemOld.ReasonId;
            }
            else
            {
                if (itemNew.ReasonId.Equals(0))
                {
                    item.ReasonId = null;
                }
                else
                {
                    item.ReasonId = itemNew.ReasonId;
                }
            }

            // ReceptorId, ResponsibleId, Rev and ServiceId fall back to the stored value when
            // null. A 0 here is stored as given.
            item.ReceptorId = (itemNew.ReceptorId == null) ? itemOld.ReceptorId : itemNew.ReceptorId;
            item.ResponsibleId = (itemNew.ResponsibleId == null) ? itemOld.ResponsibleId : itemNew.ResponsibleId;
            item.Rev = (itemNew.Rev == null) ? itemOld.Rev : itemNew.Rev;
            item.ServiceId = (itemNew.ServiceId == null) ? itemOld.ServiceId : itemNew.ServiceId;

            if (itemNew.SlaId == null)
            {
                item.SlaId = itemOld.SlaId;
            }
            else
            {
                if (itemNew.SlaId.Equals(0))
                {
                    item.SlaId = null;
                }
                else
                {
                    item.SlaId = itemNew.SlaId;
                }
            }

            // StateId keeps the stored state when null. Unlike the ids that clear on 0, an
            // incoming 0 is stored as the state.
            item.StateId = (itemNew.StateId == null) ? itemOld.StateId : itemNew.StateId;

            // Subject and SurveyToken use the null-or-empty rule, so neither can be cleared to
            // empty through an update.
            if (string.IsNullOrEmpty(itemNew.Subject))
            {
                item.Subject = itemOld.Subject;
            }
            else
            {
                if (itemNew.Subject.Equals(itemOld.Subject))
                {
                    item.Subject = itemOld.Subject;
                }
                else
                {
                    item.Subject = itemNew.Subject;
                }
            }

            if (string.IsNullOrEmpty(itemNew.SurveyToken))
            {
                item.SurveyToken = itemOld.SurveyToken;
            }
            else
            {
                if (itemNew.SurveyToken.Equals(itemOld.SurveyToken))
                {
                    item.SurveyToken = itemOld.SurveyToken;
                }
                else
                {
                    item.SurveyToken = itemNew.SurveyToken;
                }
            }

            if (itemNew.RegistryTypeId == null)
            {
                item.RegistryTypeId = itemOld.RegistryTypeId;
            }
            else
            {
                if (itemNew.RegistryTypeId.Equals(0))
                {
                    item.RegistryTypeId = null;
                }
                else
                {
                    item.RegistryTypeId = itemNew.RegistryTypeId;
                }
            }

            // Type is taken only from the stored item, so an update cannot change an item's type.
            // The switch below depends on this line running first.
            item.Type = itemOld.Type;

            if (itemNew.UcId == null)
            {
                item.UcId = itemOld.UcId;
            }
            else
            {
                if (itemNew.UcId.Equals(0))
                {
                    item.UcId = null;
                }
                else
                {
                    item.UcId = itemNew.UcId;
                }
            }

            if (itemNew.UnitId == null)
            {
                item.UnitId = itemOld.UnitId;
            }
            else
            {
                if (itemNew.UnitId.Equals(0))
                {
                    item.UnitId = null;
                }
                else
                {
                    item.UnitId = itemNew.UnitId;
                }
            }

            if (itemNew.UrgencyId == null)
            {
                item.UrgencyId = itemOld.UrgencyId;
            }
            else
            {
                if (itemNew.UrgencyId.Equals(0))
                {
                    item.UrgencyId = null;
                }
                else
                {
                    item.UrgencyId = itemNew.UrgencyId;
                }
            }

            // The NoHtml companions are derived from the merged Commentary, Description and Cause,
            // so these lines must stay after the merges above.
            item.CommentaryNoHtml = string.IsNullOrEmpty(item.Commentary) ? string.Empty : Item.GetNohtmlText(item.Commentary);
            item.DescriptionNoHtml = string.IsNullOrEmpty(item.Description) ? string.Empty : Item.GetNohtmlText(item.Description);
            item.CauseNoHtml = string.IsNullOrEmpty(item.Cause) ? string.Empty : Item.GetNohtmlText(item.Cause);

            // Slots are merged only for the types handled here. For a type without a case, or one
            // with an empty case, the new object's Add slots stay at their defaults and are not
            // copied from itemOld.
            switch ((RenlazaType)item.Type)
            {
                case RenlazaType.Change:
                    // Change dates use a three-way rule: null keeps the stored slot, a value that
                    // equals string.Empty clears the slot to null, and anything else is converted
                    // with Date.LongToDateTime. The same rule applies to all eight phase dates.
                    if (itemNew.ConstructionInitialDate == null)
                    {
                        item.AddDate1 = itemOld.AddDate1;
                    }
                    else if (itemNew.ConstructionInitialDate.Equals(string.Empty))
                    {
                        item.AddDate1 = null;
                    }
                    else
                    {
                        item.AddDate1 = Date.LongToDateTime(itemNew.ConstructionInitialDate);
                    }

                    if (itemNew.ConstructionFinalDate == null)
                    {
                        item.AddDate2 = itemOld.AddDate2;
                    }
                    else if (itemNew.ConstructionFinalDate.Equals(string.Empty))
                    {
                        item.AddDate2 = null;
                    }
                    else
                    {
                        item.AddDate2 = Date.LongToDateTime(itemNew.ConstructionFinalDate);
                    }

                    if (itemNew.TestInitialDate == null)
                    {
                        item.AddDate3 = itemOld.AddDate3;
                    }
                    else if (itemNew.TestInitialDate.Equals(string.Empty))
                    {
                        item.AddDate3 = null;
                    }
                    else
                    {
                        item.AddDate3 = Date.LongToDateTime(itemNew.TestInitialDate);
                    }

                    if (itemNew.TestFinalDate == null)
                    {
                        item.AddDate4 = itemOld.AddDate4;
                    }
                    else if (itemNew.TestFinalDate.Equals(string.Empty))
                    {
                        item.AddDate4 = null;
                    }
                    else
                    {
                        item.AddDate4 = Date.LongToDateTime(itemNew.TestFinalDate);
                    }

                    if (itemNew.InstalationInitialDate == null)
                    {
                        item.AddDate5 = itemOld.AddDate5;
                    }
                    else if (itemNew.InstalationInitialDate.Equals(string.Empty))
                    {
                        item.AddDate5 = null;
                    }
                    else
                    {
                        item.AddDate5 = Date.LongToDateTime(itemNew.InstalationInitialDate);
                    }

                    if (itemNew.InstalationFinalDate == null)
                    {
                        item.AddDate6 = itemOld.AddDate6;
                    }
                    else if (itemNew.InstalationFinalDate.Equals(string.Empty))
                    {
                        item.AddDate6 = null;
                    }
                    else
                    {
                        item.AddDate6 = Date.LongToDateTime(itemNew.InstalationFinalDate);
                    }

                    if (itemNew.PSOInitialDate == null)
                    {
                        item.AddDate7 = itemOld.AddDate7;
                    }
                    else if (itemNew.PSOInitialDate.Equals(string.Empty))
                    {
                        item.AddDate7 = null;
                    }
                    else
                    {
                        item.AddDate7 = Date.LongToDateTime(itemNew.PSOInitialDate);
                    }

                    if (itemNew.PSOFinalDate == null)
                    {
                        item.AddDate8 = itemOld.AddDate8;
                    }
                    else if (itemNew.PSOFinalDate.Equals(string.Empty))
                    {
                        item.AddDate8 = null;
                    }
                    else
                    {
                        item.AddDate8 = Date.LongToDateTime(itemNew.PSOFinalDate);
                    }

                    // The risk id falls back to the stored AddInt1 when null. The risk name falls
                    // back to the stored AddStr1 when null or empty.
                    item.AddInt1 = (itemNew.RiskId == null) ? itemOld.AddInt1 : itemNew.RiskId;
                    item.AddStr1 = string.IsNullOrEmpty(itemNew.RiskName) ? itemOld.AddStr1 : itemNew.RiskName;
                    // The chosen risk name is stored as its translation into Generic.Language.Ing,
                    // not the caller's language, and an empty result is stored as null.
                    item.AddStr1 = string.IsNullOrEmpty(item.AddStr1) ? null : TranslateLabel.Translate(Generic.Language.Ing, item.AddStr1);
                    break;

                case RenlazaType.Cases:

                    // PriorityReason uses a null-only check, so an incoming empty string clears
                    // the stored reason in AddStr1.
                    item.AddStr1 = itemNew.PriorityReason == null ? itemOld.AddStr1 : itemNew.PriorityReason;

                    break;

                case RenlazaType.Problem:
                    // Each Problem flag keeps the stored value when the incoming one is null or
                    // equal to it, and otherwise takes the incoming value.
                    if (itemNew.KnownError == null)
                    {
                        item.AddBool1 = itemOld.AddBool1;
                    }
                    else if (itemNew.KnownError.Equals(itemOld.AddBool1))
                    {
                        item.AddBool1 = itemOld.AddBool1;
                    }
                    else
                    {
                        item.AddBool1 = itemNew.KnownError;
                    }

                    if (itemNew.MajorProblem == null)
                    {
                        item.AddBool2 = itemOld.AddBool2;
                    }
                    else if (itemNew.MajorProblem.Equals(itemOld.AddBool2))
                    {
                        item.AddBool2 = itemOld.AddBool2;
                    }
                    else
                    {
                        item.AddBool2 = itemNew.MajorProblem;
                    }

                    if (itemNew.ThirdParty == null)
                    {
                        item.AddBool3 = itemOld.AddBool3;
                    }
                    else if (itemNew.ThirdParty.Equals(itemOld.AddBool3))
                    {
                        item.AddBool3 = itemOld.AddBool3;
                    }
                    else
                    {
                        item.AddBool3 = itemNew.ThirdParty;
                    }

                    // The four Problem texts keep the stored slot when the incoming value is null
                    // or empty, and otherwise take the incoming text.
                    if (string.IsNullOrEmpty(itemNew.CorrectActions))
                    {
                        item.AddStr2 = itemOld.AddStr2;
                    }
                    else
                    {
                        if (itemNew.CorrectActions.Equals(itemOld.AddStr2))
                        {
                            item.AddStr2 = itemOld.AddStr2;
                        }
                        else
                        {
                            item.AddStr2 = itemNew.CorrectActions;
                        }
                    }

                    if (string.IsNullOrEmpty(itemNew.IncorrectActions))
                    {
                        item.AddStr3 = itemOld.AddStr3;
                    }
                    else
                    {
                        if (itemNew.IncorrectActions.Equals(itemOld.AddStr3))
                        {
                            item.AddStr3 = itemOld.AddStr3;
                        }
                        else
                        {
                            item.AddStr3 = itemNew.IncorrectActions;
                        }
                    }

                    if (string.IsNullOrEmpty(itemNew.Recomendations))
                    {
                        item.AddStr4 = itemOld.AddStr4;
                    }
                    else
                    {
                        if (itemNew.Recomendations.Equals(itemOld.AddStr4))
                        {
                            item.AddStr4 = itemOld.AddStr4;
                        }
                        else
                        {
                            item.AddStr4 = itemNew.Recomendations;
                        }
                    }

                    if (string.IsNullOrEmpty(itemNew.FollowUpActions))
                    {
                        item.AddStr5 = itemOld.AddStr5;
                    }
                    else
                    {
                        if (itemNew.FollowUpActions.Equals(itemOld.AddStr5))
                        {
                            item.AddStr5 = itemOld.AddStr5;
                        }
                        else
                        {
                            item.AddStr5 = itemNew.FollowUpActions;
                        }
                    }

                    break;

                case RenlazaType.Task:
                case RenlazaType.Survey:

                    // Task and Survey merge the risk id and name in the same way as Change,
                    // including the translation into Generic.Language.Ing.
                    item.AddInt1 = (itemNew.RiskId == null) ? itemOld.AddInt1 : itemNew.RiskId;
                    item.AddStr1 = string.IsNullOrEmpty(itemNew.RiskName) ? itemOld.AddStr1 : itemNew.RiskName;
                    item.AddStr1 = string.IsNullOrEmpty(item.AddStr1) ? null : TranslateLabel.Translate(Generic.Language.Ing, item.AddStr1);
                    break;

                case RenlazaType.Release:

                    // Release slots fall back to the stored slot when the incoming field is null:
                    // Duration to AddInt1, ParentIdByProject to AddInt2, ParentId to AddInt3 and
                    // TemplateId to AddInt4. The two dates are converted when present.
                    item.AddInt1 = (itemNew.Duration == null) ? itemOld.AddInt1 : itemNew.Duration;
                    item.AddInt2 = (itemNew.ParentIdByProject == null) ? itemOld.AddInt2 : itemNew.ParentIdByProject;
                    item.AddInt3 = (itemNew.ParentId == null) ? itemOld.AddInt3 : itemNew.ParentId;
                    item.AddInt4 = (itemNew.TemplateId == null) ? itemOld.AddInt4 : itemNew.TemplateId;
                    item.AddDate1 = itemNew.InitialDate == null ? itemOld.AddDate1 : Date.LongToDateTime(itemNew.InitialDate);
                    item.AddDate2 = itemNew.FinalDate == null ? itemOld.AddDate2 : Date.LongToDateTime(itemNew.FinalDate);
                    // For a Release, AddStr1 takes the incoming IdByProject when it is non-empty.
                    // Otherwise the stored AddStr1 is kept.
                    if (string.IsNullOrEmpty(itemNew.IdByProject))
                    {
                        item.AddStr1 = itemOld.AddStr1;
                    }
                    else
                    {
                        if (itemNew.IdByProject.Equals(itemOld.AddStr1))
                        {
                            item.AddStr1 = itemOld.AddStr1;
                        }
                        else
                        {
                            item.AddStr1 = itemNew.IdByProject;
                        }
                    }

                    break;

                // Request and Incident carry no slot data, so their returned Add slots stay at
                // defaults.
                case RenlazaType.Request:
                    break;

                case RenlazaType.Incident:
                    break;
            }

            return item;
        }
        
        /// <summary>
        /// Metodo para construir objeto ASDK.ItemInfo para la busqueda de items similares
        /// </summary>
        public static Renlaza.ASDK.Entities.ItemInfo ConstructSimilarItem(SimilarItemData data)
        {
            // Builds a search template for similar items. The free-text Filter goes into Subject,
            // and only category, CI, type, project and service are set alongside it, with every
            // other field left at its default.
            var resutl = new Renlaza.ASDK.Entities.ItemInfo
            {
                CategoryId = data.CategoryId,
                CiId = data.CiId,
                Type = data.ItemType,
                ProjectId = data.ProjectId,
                ServiceId = data.ServiceId,
                Subject = data.Filter
            };

            return resutl;
        }

        /// <summary>
        /// Convierte de Services.EventInfo a ASDK.EventInfo
        /// </summary>
        /// <param name="obj">Parametro de tipo Services.EventInfo</param>
        public static Renlaza.ASDK.Entities.EventInfo ConstructUpdateEvent(Entities.EventInfo obj)
        {
            // Builds an event update that carries only the ids (CI, group, priority, project,
            // reason, responsible, state) plus Id, leaving description, dates and other fields at
            // the defaults of a new object.
            Renlaza.ASDK.Entities.EventInfo result = new Renlaza.ASDK.Entities.EventInfo
            {
                CiId = obj.CiId,
                GroupId = obj.GroupId,
                Id = obj.Id,
                PriorityId = obj.PriorityId,
                ProjectId = obj.ProjectId,
                ReasonId = obj.ReasonId,
                ResponsibleId = obj.ResponsibleId,
                StateId = obj.StateId
            };

            return result;
        }

        /// <summary>
        /// Metodo para construir el objeto UserInfo
        /// </summary>
        public static Renlaza.ASMS.Entities.UserInfo ConstructUser(Entities.UserInfo item, Renlaza.ASMS.Entities.RenlazaConsoleType console)
        {
            // Builds an ASMS user from the service user. Fields are copied one to one, and
            // BirthDate is converted from a long through Date.LongToDateTime.
            Renlaza.ASMS.Entities.UserInfo result = new Renlaza.ASMS.Entities.UserInfo()
            {
                Address1 = item.Address1,
                Address2 = item.Address2,
                Address3 = item.Address3,
                BirthDate = Date.LongToDateTime(item.BirthDate),
                BuildingId = item.BuildingId,
                CityId = item.CityId,
                CompanyId = item.CompanyId,
                CountryId = item.CountryId,
                DepartmentCode = item.DepartmentCode,
                DepartmentNumber = item.DepartmentNumber,
                DocumentNumber = item.DocumentNumber,
                DocumentType = item.DocumentType,
                DocumentTypeId = item.DocumentTypeId,
                Email = item.Email,
                Ext = item.Ext,
                Fax = item.Fax,
                FloorId = item.FloorId,
                Id = item.Id,
                IsActive = item.IsActive,
                JobId = item.JobId,
                Mobil = item.Mobil,
                Name = item.Name,
                Phone1 = item.Phone1,
                Phone2 = item.Phone2,
                Phone3 = item.Phone3,
                SiteId = item.SiteId,
                UserName = item.UserName
            };

            // Active depends on the console. Administration and Service force it to 1, and Control
            // copies the incoming Active. For any other console value, Active stays at the default
            // of a new UserInfo.
            switch (console)
            {
                case (RenlazaConsoleType.Administration):
                case (RenlazaConsoleType.Service):
                    result.Active = 1;
                    break;
                case (RenlazaConsoleType.Control):
                    result.Active = item.Active;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Metodo para construir el objeto approvalInfo
        /// </summary>
        public static Entities.ApprovalInfo ConstructVoter(Renlaza.ASMS.Entities.ApprovalDetailInfo item)
        {
            // Builds the service approval entry for one voter. StatusId, StatusName and
            // StringStatusColor map onto the State-named fields, and the approval and vote dates
            // are turned into long values through Date.DateToLong.
            return new Entities.ApprovalInfo()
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
        }
    }
}
