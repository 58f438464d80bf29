/*
 * Returns the SLA time records of one item, shaped for the client. The records are loaded once by
 * id, type and closed flag and mapped one to one into ItemTimeInfo. Dates become long values
 * through Date.DateToLong, and the three numeric measures are rounded to two decimals. Count is
 * the number of records loaded, which equals the length of Data.
 */
using Renlaza.Application.Services.Utils;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.Common;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using Renlaza.Common.Entities;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Encapsula las operaciones del comando
    /// </summary>
    public static class GetTimesSlaCommand
    {
        /// <summary>
        /// Manejador del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///  Procesar las acciones del comando Obtener los tiempos de SLA asociados a un ítem
            /// </summary>
            /// <param name="message">Solicitud</param>
            /// <returns>Una instancia de Response</returns>
            public Response Handle(Request message)
            {
                var response = new Response();
                ITimes timesBusiness = Factory.Resolve<ITimes>();

                List<TimeDataInfo> slaData = null;
                // IsClosed is passed through to ListData together with the item's id and type; the
                // handler applies no filter of its own.
                slaData = timesBusiness.ListData(message.Id, message.Type, message.IsClosed);

                // Each record maps to exactly one entry, in the same order. Nulls in
                // EstimatedTime, Progress and Time are kept as null, and other values are rounded
                // with Math.Round to two places. For example, 3.14159 gives 3.14, and an exact
                // midpoint such as 0.125 goes to the even neighbour, 0.12.
                response.Data = slaData.Select(x => new ItemTimeInfo
                {
                    ContractType = x.ContractType,
                    ContractTypeName = x.ContractType.ToString(),
                    EndDate = Date.DateToLong(x.EndDate),
                    EstimatedDate = Date.DateToLong(x.EstimatedDate),
                    EstimatedTime = x.EstimatedTime == null ? x.EstimatedTime : Math.Round(x.EstimatedTime.Value, 2),
                    LastDate = Date.DateToLong(x.LastShot),
                    Progress = x.Progress == null ? x.Progress : Math.Round(x.Progress.Value, 2),
                    StartDate = Date.DateToLong(x.StartDate),
                    Time = x.Time == null ? x.Time : Math.Round(x.Time.Value, 2),
                    TimeId = x.TimeId,
                    TimeName = x.TimeName
                }).ToList();

                // Count uses slaData, which has the same length as Data because Select neither
                // adds nor drops records.
                response.Count = slaData.Count;

                return response;
            }
        }

        /// <summary>
        /// Atributos a procesar
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador del ítem
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Tipo de ítem
            /// </summary>
            [DataMember]
            [Required]
            public RenlazaType Type { get; set; }

            /// <summary>
            /// ¿Ítem cerrado?
            /// </summary>
            [DataMember]
            public bool IsClosed { get; set; }
        }

        /// <summary>
        /// Respuesta del comando
        /// </summary>
        public class Response : ListDataInfo<ItemTimeInfo>
        {
        }

        /// <summary>
        /// Atributos a procesar del ítem
        /// </summary>
        [DataContract]
        public class ItemTimeInfo
        {

            [DataMember(Name = "contractType")]
            public RenlazaType? ContractType { get; set; }

            /// <summary>
            /// ContractTypeName is the enum member name of ContractType, or an empty string when
            /// ContractType is null.
            /// </summary>
            [DataMember(Name = "contractTypeName")]
            public string ContractTypeName { get; set; }

            [DataMember(Name = "endDate")]
            public long? EndDate { get; set; }

            [DataMember(Name = "estimatedDate")]
            public long? EstimatedDate { get; set; }

            [DataMember(Name = "estimatedTime")]
            public double? EstimatedTime { get; set; }

            /// <summary>
            /// LastDate is filled from the source record's LastShot value, converted with
            /// Date.DateToLong.
            /// </summary>
            [DataMember(Name = "lastDate")]
            public long? LastDate { get; set; }

            /// <summary>
            /// Progress is rounded to two decimals; the handler does not clamp it to any range.
            /// </summary>
            [DataMember(Name = "progress")]
            public double? Progress { get; set; }

            [DataMember(Name = "startDate")]
            public long? StartDate { get; set; }

            [DataMember(Name = "time")]
            public double? Time { get; set; }

            [DataMember(Name = "timeId")]
            public int? TimeId { get; set; }

            [DataMember(Name = "timeName")]
            public string TimeName { get; set; }
        }
    }
}
