using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Utils;
using Renlaza.CMDB.Business.Rules;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Ci
{
    /// <summary>
    /// Comando Servicios de aplicación API Rest Obtengo la depreciación de un configuration item
    /// </summary>
    public static class GetDepreciationCommand
    {
        /// <summary>
        /// Class Handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Calcula la depreciación anual o mensual del CI
            /// </summary>
            /// <param name="message">Entidad para enviar al servicio.</param>
            /// <returns>Retorna respuesta con el contrato</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                ICI ciBusiness = Factory.Resolve<ICI>();

                CIInfo ci = null;
                // GetObject is expected to return null for an unknown id, which is turned into the
                // "InvalidCiId" error below.
                ci = ciBusiness.GetObject(message.Id);

                if (ci != null)
                {
                    Depreciation depreciationBusiness = new Depreciation();

                    List<Renlaza.CMDB.Entities.DepreciationInfo> depreciations = null;

                    // Only 1 (annual) and 2 (monthly) are accepted. The string Period field of the
                    // request plays no part in the calculation.
                    switch (message.DepreciationPeriod)
                    {
                        case 1:
                            depreciations = depreciationBusiness.ListAnnual(ci);
                            break;
                        case 2:
                            depreciations = depreciationBusiness.ListMonthly(ci);
                            break;
                        default:
                            // The message is a key rather than readable text, so callers can match
                            // on it.
                            throw new ArgumentException("InvalidDepreciationPeriod");
                    }

                    // Dates go out as longs through Utils.Date.DateToLong, while the amounts pass
                    // through unchanged.
                    response.Data = depreciations.Select(
                    x => new DepreciationInfo
                    {
                        FinalDate = Utils.Date.DateToLong(x.FinalDate),
                        Value = x.Value,
                        ValueTotal = x.ValueTotal,
                        ValueBook = x.ValueBook
                    }).ToList();
                    response.Count = depreciations.Count;
                }
                else
                {
                    throw new ArgumentException("InvalidCiId");
                }

                return response;
            }
        }

        /// <summary>
        /// Contrato de entrada servicio.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Id del CI
            /// </summary>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// periodo de tiempo que el usuario desea realizar la depreciación 
            /// </summary>
            [DataMember(Name = "period")]
            [Required]
            public string Period { get; set; }

            /// <summary>
            /// tipo de depreciación 
            /// </summary>
            [DataMember(Name = "depreciationPeriod")]
            [Required]
            public int DepreciationPeriod { get; set; }
        }

        /// <summary>
        /// Contrato de respuesta del servicio.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<DepreciationInfo>
        {

        }

        /// <summary>
        /// definición contrato DepreciationInfo
        /// </summary>
        public class DepreciationInfo
        {
            /// <summary>
            /// Final Date 
            /// </summary>
            [DataMember(Name = "finalDate")]
            public long? FinalDate { get; set; }

            /// <summary>
            /// Value 
            /// </summary>
            [DataMember(Name = "value")]
            public decimal Value { get; set; }

            /// <summary>
            /// Value Total
            /// </summary>
            [DataMember(Name = "valueTotal")]
            public decimal ValueTotal { get; set; }

            /// <summary>
            /// Value Book
            /// </summary>
            [DataMember(Name = "valueBook")]
            public decimal ValueBook { get; set; }
        }
    }
}
