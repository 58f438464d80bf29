using System;
using System.Runtime.Serialization;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Comando de agregar esfuerzo a la tarea
    /// </summary>
    public static class AddEffortCommand
    {
        /// <summary>
        /// Contrato de solicitud de agregar esfuerzo a la tarea
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el valor del esfuerzo
            /// </summary>
            [DataMember(Name="effort")]
            public string Effort { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador único del elemento
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del especialista
            /// </summary>
            [DataMember(Name = "specialistId")]
            public int SpecialistId { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de medida que se ingresó
            /// </summary>
            [DataMember(Name = "timeType")]
            public int TimeType { get; set; }
        }

        /// <summary>
        /// Contrato de respuesta de agregar esfuerzo a la tarea
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Obtiene o establece el mensaje sobre el estado actual del tiempo
            /// </summary>
            [DataMember(Name = "message")]
            public string Message { get; set; }

            /// <summary>
            /// Obtiene o establece el resultado de la operación
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }

            /// <summary>
            /// Obtiene o establece la presentación del tiempo según corresponda al ingreso
            /// </summary>
            [DataMember(Name = "time")]
            public string Time { get; set; }
        }

        /// <summary>
        /// Manejador de agregar esfuerzo a la tarea
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Ejecuta la lógica de manejo de peticiones
            /// </summary>
            /// <param name="message">Parámetros de entrada</param>
            /// <returns>Respuesta del servicio</returns>
            public Response Handle(Request message)
            {
                // Result starts false and becomes true only when AddAccounting does not throw.
                var resultService = new Response
                {
                    Result = false
                };

                var itemService = Factory.Resolve<IItems>();

                double effortValue = 0;
                // Validates that Effort is a number before it is used. Effort is stored in
                // minutes.
                effortValue = Validator.Parse<double>(message.Effort, "Effort");

                // TimeType 1 means the value was entered in hours. For example, "1.5" becomes 90
                // minutes.
                if (message.TimeType.Equals(1))
                {
                    effortValue = double.Parse(message.Effort) * 60;
                }

                try
                {
                    itemService.AddAccounting(message.Id, message.SpecialistId, effortValue);
                    resultService.Result = true;
                }
                catch (Exception ex)
                {
                    resultService.Result = false;
                    resultService.Message = "InvalidEffortValue";

                    double result = 0;
                    // A numeric exception message is read as the minutes still available. A
                    // non-numeric message leaves result at 0.
                    bool isTimeValue = double.TryParse(ex.Message, out result);

                    // Sixty minutes or more is shown as hours and minutes. For example, 100 gives
                    // 1.67, which shows as 1 hour, 40 minutes.
                    if (result >= 60)
                    {
                        double timeAvailable = Math.Round(result / 60, 2);

                        if (timeAvailable >= 1)
                        {
                            double timeHours = Math.Floor(timeAvailable);
                            double timeMinutes = Math.Round((timeAvailable - timeHours) * 60, 0);
                            resultService.Time = String.Format("Maximum time available: {0} hours, {1} minutes.", timeHours, timeMinutes);
                        }
                        else
                        {
                            resultService.Time = String.Format("Maximum time available: {0} minutes.", timeAvailable * 100);
                        }
                    }
                    else if (result > 0)
                    {
                        resultService.Time = String.Format("Maximum time available: {0} minutes.", result);
                    }
                    else
                    {
                        // "Modificacion" is reported as ItemBlocked. Any other non-numeric message
                        // is rethrown unchanged. A numeric value of zero or less means no time is
                        // left.
                        if (ex.Message.Equals("Modificacion"))
                        {
                            throw new System.ArgumentException("ItemBlocked");
                        }
                        else if (!isTimeValue)
                        {
                            throw;
                        }
                        else
                        {
                            resultService.Time = "No time available.";
                        }
                    }
                }

                return resultService;
            }
        }
    }
}
