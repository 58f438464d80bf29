using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using static Renlaza.Application.Services.Utils.Generic;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;

namespace Renlaza.Application.Services.Interface
{
    /// <summary>
    /// Returns the comparison operators allowed for a given field type.
    /// </summary>
    public class GetOperatorsBySearchItemsCommand
    {
        /// <summary>
        /// Copies each operator's id, name and value into the client contract. The list must not be
        /// null.
        /// </summary>
        public static List<Operator> ConstructListOperator(List<SearchOperator> list)
        {
            var operatorList = new List<Operator>();
            foreach (var item in list)
            {
                Operator opetator = new Operator
                {
                    Id = item.Id,
                    Name = item.Name,
                    Value = item.Value                    
                };

                operatorList.Add(opetator);
            }

            return operatorList;
        }

        #region Methods

        /// <summary>
        /// Atiende las solicitudes enviadas desde la aplicación de cliente
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                    
                var response = new Response();
                var contextASMSInterface = Factory.Resolve<IInterfaces>();               
                List<SearchOperator> operators = null;
                operators = contextASMSInterface.ListSearchOperators(message.SearchFieldType);

                // Text fields never offer the "=" operator. Every operator named exactly "=" is
                // removed from the list before the response is built.
                if (message.SearchFieldType == FieldType.Text)
                {
                    operators.RemoveAll(x => x.Name.Equals("="));
                }

                // Data is assigned only when at least one operator remains, so with an empty list
                // Data keeps whatever value the Response sets on construction.
                if (operators.Count > 0) {
                    response.Data = ConstructListOperator(operators);
                } 
                response.Count = response.Data.Count;

                return response;

            }
        }

        #endregion Methods

        // Define la clase que contiene los datos recibidos en la solicitud
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Get or sets the SearchFieldType
            /// </summary>
            [Required]
            [Enumeration]
            public FieldType SearchFieldType { get; set; }
        }

        /// <summary>
        /// Define la clase que contiene los datos respuesta de la solicitud
        /// </summary>
        public class Response : ListDataInfo<Operator>
        {

        }

        [DataContract]
        public class Operator
        {

            /// <summary>
            /// Get or sets the id
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Get or sets the value
            /// </summary>
            [DataMember(Name = "value")]
            public string Value { get; set; }

            /// <summary>
            /// Get or sets the name
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
        }
    }
}
