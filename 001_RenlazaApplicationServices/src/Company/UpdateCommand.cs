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
    using ASMS = Renlaza.ASMS.Interfaces;

    /// <summary>
    /// The update company command.
    /// </summary>
    public static partial class UpdateCommand
    {
        /// <summary>
        /// Handler command.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// update company handler.
            /// </summary>
            /// <param name="message">message company</param>
            /// <returns>Response information.</returns>
            public Response Handle(Request message)
            {
                // Result is set to true further down before the additional fields are handled. If
                // UpdateData throws, the exception propagates and no response is returned.
                Response response = new Response { Result = false };

                ICompanies companiesService = Factory.Resolve<ICompanies>();
                IFields fieldsService = Factory.Resolve<IFields>();
                Renlaza.ASMS.Entities.CompanyInfo company = null;
                List<FieldDataInfo> additionalFieldsList = null;
 
                // The entity is built from the request; this handler does not load the existing
                // record first.
                company = ConstructObject.ConstructCompany(message);

                companiesService.Update(company);

                response.Result = true;

                // A null list skips the additional-field save entirely, even though
                // ListAdditionalField is marked Required.
                if (message.ListAdditionalField != null)
                {
                    additionalFieldsList = ConstructList.
                                            ConstructListAdditionalFields(message.ListAdditionalField, null, null);

                    // Each field is stamped with the company Id and the enum register type before
                    // saving.
                    foreach (FieldDataInfo additionalFields in additionalFieldsList)
                    {
                        additionalFields.ItemId = company.Id;
                        additionalFields.Type = message._RegisterType;
                    }

                    // Saved under RenlazaType.Company and the request's project.
                    fieldsService.UpdateData(additionalFieldsList, message.Id, RenlazaType.Company, message.ProjectId);
                }

                return response;
            }
        }

    }

    /// <summary>
    /// request command.
    /// </summary>
    public static partial class UpdateCommand
    {
        /// <summary>
        /// Request command.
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
            /// Gets or sets additional fields.
            /// </summary>
            [DataMember(Name = "listAdditionalField")]
            [Required]
            public List<FieldData> ListAdditionalField { get; set; }

            /// <summary>
            /// Gets or sets id projetc.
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

        /// <summary>
        /// Response command.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets el resultado de la operación.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}
