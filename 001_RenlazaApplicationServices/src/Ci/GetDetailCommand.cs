/*
 * Reads one configuration item, either as it stands now or as a snapshot within a baseline, and
 * reshapes it into a response. The response carries dates as long values, translated impact and
 * risk labels, and the id of the stored picture file. Handle resolves ICI and IFiles through
 * Factory, chooses the source by BaseLineId, and throws if nothing is found. It then copies the
 * fields through ConstructObject and looks up the picture document by a fixed relative folder plus
 * the item's image file name.
 */
using MediatR;
using System;
using System.Runtime.Serialization;
using Renlaza.Application.Services.Utils;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Util;
using Renlaza.Common.Entities;


namespace Renlaza.Application.Services.Ci
{
    /// <summary>
    /// This is the CI detail query that CiServices registers; Company.GetDetailCommand is a
    /// separate type that has the same short name.
    /// </summary>
    public static class GetDetailCommand
    {

        /// <summary>
        /// Command <see cref="Request"/>.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {

            #region Properties


            /// <summary>
            /// Gets or sets the Id.
            /// </summary>
            /// <value>
            /// The Id.
            /// </value>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets the Id BaseLine.
            /// </summary>
            /// <value>
            /// The Id BaseLine.
            /// </value>
            [DataMember(Name = "baseLineId")]
            public int BaseLineId { get; set; }

            /// <summary>
            /// Gets or sets the language.
            /// </summary>
            /// <value>
            /// The language.
            /// </value>
            public Utils.Generic.Language Language { get; set; }

            #endregion
        }


        /// <summary>
        /// Command <see cref="Response"/>.
        /// </summary>
        [DataContract]
        public class Response : Entities.CIInfo
        {
            #region Properties

            /// <summary>
            /// Gets or sets the picture identifier.
            /// </summary>
            /// <value>
            /// The picture identifier.
            /// </value>
            [DataMember(Name = "pictureId")]
            public int? PictureId { get; set; }

            #endregion
        }


        /// <summary>
        /// Handle runs synchronously and never returns null: it either returns a filled response or
        /// throws.
        /// </summary>
        public class Handler
          : IRequestHandler<Request, Response>
        {

            /// <summary>
            /// Executes the specified message.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                // response stays null only until the entity check below, which either assigns it
                // or throws.
                Response response = null;
                CIInfo entityCi = null;
                string RemoteFilePath = string.Empty;
                ICI iCi = Factory.Resolve<ICI>();
                IFiles iFiles = Factory.Resolve<IFiles>();
               
                // A BaseLineId of 0 or below reads the live item, for example Id 7 gives
                // GetObject(7). Any positive value reads the snapshot, for example BaseLineId 3
                // with Id 7 gives GetbyBaseLine(3, 7).
                if (message.BaseLineId > 0)
                {
                    entityCi = iCi.GetbyBaseLine(message.BaseLineId, message.Id);
                }
                else
                {
                    entityCi = iCi.GetObject(message.Id);
                }

                // Throwing here also keeps the picture lookup below from dereferencing a null
                // entity.
                if (entityCi != null)
                    response = ConstructObject(entityCi, message.Language);
                else
                    throw new ArgumentException("InvalidCiId");

                // The path is joined by plain concatenation, so a null ImageFileName becomes empty
                // and the lookup is made for the folder path alone.
                RemoteFilePath = "../../Resources/Graph/";
                DocumentInfo document = iFiles.GetFileInfobyPath(RemoteFilePath + entityCi.ImageFileName);

                // When no file matches, the nullable PictureId is left null.
                if (document != null)
                {
                    response.PictureId = document.Id;
                }

                return response;
            }
        }


        /// <summary>
        /// Copies the entity member by member, so any CIInfo member not listed here keeps its
        /// default in the response. The language is used only for the impact and risk labels.
        /// </summary>
        internal static Response ConstructObject(CIInfo item, Utils.Generic.Language language)
        {

            Response data = new Response();

            // Every date member goes through Date.DateToLong, so the response carries long values
            // rather than the entity's own date form.
            data.AcceptDate = Date.DateToLong(item.AcceptDate);
            data.AssetTag = item.AssetTag;
            data.AuthorId = item.AuthorId;
            data.BarCode = item.BarCode;
            data.BrandId = item.BrandId;
            data.BrandName = item.BrandName;
            data.CategoryId = item.CategoryId;
            data.CategoryName = item.CategoryName;
            data.CheckinDate = Date.DateToLong(item.CheckinDate);
            data.CheckOutDate = Date.DateToLong(item.CheckOutDate);
            data.CostCenterId = item.CostCenterId;
            data.CostCenterName = item.CostCenterName;            
            data.CreatedDate = Date.DateToLong(item.CreatedDate);
            data.DepreciationMethod = item.DepreciationMethod;
            data.Description = item.Description;
            data.Id = item.Id;
            data.ImageFileName = item.ImageFileName;            
            data.ImpactId = item.ImpactId;
            data.ImpactName = TranslateLabel.Translate(language, item.ImpactName);
            data.InstallationDate = Date.DateToLong(item.InstallationDate);
            data.InterfaceId = item.InterfaceId;            
            data.LicenseNumber = item.LicenseNumber;
            data.ManufacturerId = item.ManufacturerId;
            data.ManufacturerName = item.ManufacturerName;
            data.ModelId = item.ModelId;
            data.ModelName = item.ModelName;
            data.ModifiedDate = Date.DateToLong(item.ModifiedDate);
            data.ModifierId = item.ModifierId;
            data.Name = item.Name;
            data.Price = item.Price;
            data.ProviderId = item.ProviderId;
            data.ProviderName = item.ProviderName;
            data.ReasonId = item.ReasonId;
            data.ReasonName = item.ReasonName;
            data.ResidualValue = item.ResidualValue;            
            data.ResponsibleId = item.ResponsibleId;
            data.ResponsibleName = item.ResponsibleName;            
            data.ReponsibleDate = Date.DateToLong(item.ReponsibleDate);
            // RiskLevel is nullable. Its text form is passed for translation, and RiskId is set
            // from its numeric value only when a level is present; otherwise RiskId keeps its
            // default.
            data.Risk = TranslateLabel.Translate(language, item.RiskLevel.ToString());
            if (item.RiskLevel.HasValue)
            {
                data.RiskId = (int)item.RiskLevel.Value;
            }
            data.RFID = item.RFID;
            // Size and UnitSize both take item.UnitSize, Unit takes UnitId, and StringStateColor
            // takes StringStatusColor, so these names do not line up one to one.
            data.Size = item.UnitSize;            
            data.Serial = item.Serial;
            data.StateId = item.StateId;
            data.StateName = item.StateName;
            data.StringStateColor = item.StringStatusColor;
            data.Type = item.Type;
            data.Unit = item.UnitId;
            data.UnitName = item.UnitName;
            data.UnitSize = item.UnitSize;
            data.UsefulLife = item.UsefulLife;
            data.Version = item.Version;            
            return data;
        }
    }
}
