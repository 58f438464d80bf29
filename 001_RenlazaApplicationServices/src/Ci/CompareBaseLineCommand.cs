using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Ci
{
    /// <summary>
    /// Compares one configuration item against a baseline snapshot, or a snapshot against another,
    /// and returns only the fields whose text differs.
    /// </summary>
    public static class CompareBaseLineCommand
    {

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets the identifier.
            /// </summary>
            /// <value>
            /// The identifier.
            /// </value>
            [DataMember(Name = "baseLineId")]
            [Required]
            public int BaseLineId { get; set; }

            /// <summary>
            /// Gets or sets the id base line.
            /// </summary>
            /// <value>
            /// The id base line.
            /// </value>
            [DataMember(Name = "idCompareBaseLine")]
            public int IdCompareBaseLine { get; set; }
        }

        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets the list items.
            /// </summary>
            /// <value>
            /// The list items.
            /// </value>
            [DataMember(Name = "fieldsCompare")]
            public List<FieldsCompare> FieldsCompare { get; set; }

            /// <summary>
            /// Gets or sets the base line1.
            /// </summary>
            /// <value>
            /// The base line1.
            /// </value>
            [DataMember(Name = "baseLine1")]
            public string BaseLine1 { get; set; }
            /// <summary>
            /// Gets or sets the base line2.
            /// </summary>
            /// <value>
            /// The base line2.
            /// </value>
             [DataMember(Name = "baseLine2")]
            public string BaseLine2 { get; set; }
        }

        [DataContract]
        public class FieldsCompare
        {
            /// <summary>
            /// Gets or sets the name of the field.
            /// </summary>
            /// <value>
            /// The name of the field.
            /// </value>
            [DataMember(Name = "fieldName")]
            public string FieldName { get; set; }
            /// <summary>
            /// Gets or sets the old value.
            /// </summary>
            /// <value>
            /// The old value.
            /// </value>
            [DataMember(Name = "fieldOldValue")]
            public string FieldOldValue { get; set; }
            /// <summary>
            /// Gets or sets the new value.
            /// </summary>
            /// <value>
            /// The new value.
            /// </value>
            [DataMember(Name = "fieldNewValue")]
            public string FieldNewValue { get; set; }

        }

        /// <summary>
        /// Handler <see cref="Request" />.
        /// </summary>
        public class Handler
          : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handles the specified message.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                //Request of information
                Response response = new Response();
                CIInfo ciInfo = null;
                CIInfo ciOldInfo = new CIInfo();
                ICI iCi = Factory.Resolve<ICI>();

                // With BaseLineId zero or negative, ciOldInfo stays a new empty CIInfo. Every
                // field that differs from its default value is then reported as changed.
                if (message.BaseLineId > 0)
                {
                    ciOldInfo = iCi.GetbyBaseLine(message.BaseLineId, message.Id);
                    // The label is the snapshot name followed by its modified date, separated by
                    // one space.
                    response.BaseLine2 = string.Format("{0} {1}", ciOldInfo.Name, ciOldInfo.ModifiedDate);
                }

                //Execute the service
                if (message.IdCompareBaseLine > 0)
                {

                    // A positive IdCompareBaseLine takes precedence over comparing with the live
                    // item.
                    ciInfo = iCi.GetbyBaseLine(message.IdCompareBaseLine, message.Id);
                    response.BaseLine1 = string.Format("{0} {1}", ciInfo.Name, ciInfo.ModifiedDate);
                }
                else if (message.Id > 0)
                {
                    ciInfo = iCi.GetObject(message.Id);
                    // The format has one placeholder, so message.Id is not part of the label text.
                    response.BaseLine1 = string.Format("CI: {0}", ciInfo.Name, message.Id);
                }
                else
                {
                    // Raised only when neither IdCompareBaseLine nor Id is positive.
                    throw new ArgumentException("InvalidCompareId");
                }


                response.FieldsCompare = CompareBaseLine(ciOldInfo, ciInfo);
                //Return
                return response;

            }
        }

        /// <summary>
        /// Compares the base line ci.
        /// </summary>
        /// <param name="baseLineData">The base line data.</param>
        /// <param name="ciData">The ci data.</param>
        /// <returns></returns>
        internal static List<FieldsCompare> CompareBaseLine (CIInfo baseLineData, CIInfo ciData)
        {

            List<FieldsCompare> fileComparaList = new List<FieldsCompare>();

            // Properties are paired by position, not by name, so both objects must report the same
            // property order. The first property reported for each type is left out of the
            // comparison.
            var propertiesBaseList = baseLineData.GetType().GetProperties().Skip(1).ToArray();
            var propertiesCIList = ciData.GetType().GetProperties().Skip(1).ToArray();

            // When the runtime types differ and one has more properties, the extra ones are never
            // compared.
            for (int i = 0; i < propertiesBaseList.Length && i < propertiesCIList.Length; i++)
            {
                // Convert.ToString turns null into an empty string, so a null value and an empty
                // value count as equal.
                string value1 = Convert.ToString(propertiesBaseList[i].GetValue(baseLineData));
                string value2 = Convert.ToString(propertiesCIList[i].GetValue(ciData));
                string name1 = propertiesBaseList[i].Name;

                // The comparison is ordinal and case-sensitive. For example, "Pc" and "PC" are
                // reported as a change.
                if (value1 != value2)
                {
                    fileComparaList.Add(new FieldsCompare
                    {
                        FieldName = name1,
                        FieldOldValue = value1,
                        FieldNewValue = value2
                    });
                }

            }

            return fileComparaList;
        }
    }
}
