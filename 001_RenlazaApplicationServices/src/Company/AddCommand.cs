namespace Renlaza.Application.Services.Company
{
   using Renlaza.Application.Services.Utils;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Util;
    using Application.Services.Entities;
    using MediatR;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
   
    /// <summary>
    /// The create company command.
    /// </summary>
    public static partial class AddCommand
    {
        /// <summary>
        /// The <see cref="Handler"/> for the command.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Manejador.
            /// </summary>
            /// <param name="message">message for use</param>
            /// <returns>response information</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                ICompanies companiesService = Factory.Resolve<ICompanies>();
                IFields fieldsService = Factory.Resolve<IFields>();
                List<FieldDataInfo> additionalFieldsList = null;
                Renlaza.ASMS.Entities.CompanyInfo company = null;

                // The company is built from the request, which itself derives from the
                // service-layer CompanyInfo.
                company = ConstructObject.ConstructCompany(message);

                // This list is built before the company exists, so each field's ItemId can only be
                // filled in after Add below.
                additionalFieldsList = ConstructList.
                                            ConstructListAdditionalFields(message.ListAdditionalField, null, null);


                // This must run before the additional fields are saved, because company.Id is read
                // from this object afterwards. That Id becomes each field's ItemId and the owner
                // key.
                companiesService.Add(company, message.ProjectId, message._RegisterType);

                response.Id = company.Id;

                #region AF
                // Each field is stamped with the new Id and with _RegisterType, the enum form.
                // RegisterType, the string form, is not read here.
                foreach (FieldDataInfo additionalFields in additionalFieldsList)
                {
                    additionalFields.ItemId = company.Id;
                    additionalFields.Type = message._RegisterType;
                }

                // The fields are saved with RenlazaType.Company as the owner type, while each
                // field's own Type is _RegisterType. If this call throws, this handler does not
                // remove the company added above.
                fieldsService.UpdateData(additionalFieldsList, company.Id, RenlazaType.Company, message.ProjectId);
                #endregion


                return response;
            }
        }
    }

    /// <summary>
    /// The <see cref="Request"/>.
    /// </summary>
    public static partial class AddCommand
    {
        /// <summary>
        /// The <see cref="Request"/>.
        /// </summary>
        [DataContract]
        public partial class Request : Entities.CompanyInfo, IRequest<Response>
        {
            /// <summary>
            /// Gets or sets el tipo de consola.
            /// </summary>
            [DataMember(Name = "consoleType")]
            [Required]
            public string ConsoleType { get; set; }

            /// <summary>
            /// Gets or sets los campos adicionales.
            /// </summary>
            [DataMember(Name = "listAdditionalField")]
            [Required]
            public List<FieldData> ListAdditionalField { get; set; }

            /// <summary>
            /// Gets or sets el proyecto de la entidad.
            /// </summary>
            [DataMember(Name = "projectId")]
            [Required]
            public int ProjectId { get; set; }

            /// <summary>
            /// Gets or sets el tipo de registro de la entidad.
            /// </summary>
            [DataMember(Name = "registerType")]
            [Required]
            public string RegisterType { get; set; }

            /// <summary>
            /// Gets or sets el tipo de registro de la entidad.
            /// </summary>
            [DataMember]
            public RenlazaType _RegisterType { get; set; }
        }
    }

    /// <summary>
    /// El response del comando.
    /// </summary>
    public static partial class AddCommand
    {
        /// <summary>
        /// The <see cref="Response"/>.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets identificador.
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }            
        }
    }
}
