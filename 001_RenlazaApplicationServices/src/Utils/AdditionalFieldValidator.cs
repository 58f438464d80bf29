namespace Renlaza.Application.Services.Utils
{
	using Renlaza.ASMS.Entities;
	using Entities;

    /// <summary>
    /// Clase para valdiar los campos adiccionales
    /// </summary>
    public static class AdditionalFieldValidator
	{
        /// <summary>
        /// Metodo para validar si el campo adicional cumple con su configuracion obligatoria
        /// </summary>
        /// <param name="item">item a validar</param>
        /// <returns>si el campo es valido retorna true</returns>
        public static bool ValidateFields(FieldData item)
        {
            var result = true;

            // Non-mandatory fields always pass, whatever their value.
            if (item.Mandatory)
            {
                // Field types not listed below leave result true, so they never fail this check.
                switch (item.FieldType)
                {
                    case FieldType.LongText:
                    case FieldType.ShortText:
                    case FieldType.ExternalList:
                    case FieldType.GlobalList:
                        // An empty string counts as missing, but whitespace such as " " passes.
                        result = !string.IsNullOrEmpty(item.StringValue);
                        break;
                    case FieldType.Date:
                    case FieldType.Time:
                    case FieldType.DateTime:
                        // Date, time and date-time fields all share DateValue.
                        result = item.DateValue.HasValue;
                        break;
                    case FieldType.Integer:
                        result = item.IntValue.HasValue;
                        break;
                    case FieldType.Boolean:
                        result = item.BoolValue.HasValue;
                        break;
                    case FieldType.Numeric:
                    case FieldType.Timelapse:
                    case FieldType.MoneyHour:
                        // Numeric, time-lapse and money-per-hour fields all share FloatValue; zero
                        // counts as a value.
                        result = item.FloatValue.HasValue;
                        break;
                }
            }

            return result;
        }
    }
}
