// Stand-in for the maker's Renlaza.Common.Util.Validator: checks of request values, called plainly or as
// extension methods; a value that fails throws ArgumentException naming the field.
namespace Renlaza.Common.Util
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;

    public static partial class Validator
    {
        /// <summary>
        /// The text must hold something other than white space.
        /// </summary>
        public static void NotEmpty(this string value, string name)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException(name + "IsRequired");
            }
        }

        /// <summary>
        /// The value must be there.
        /// </summary>
        public static void NotNull(this object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentException(name + "IsRequired");
            }
        }

        /// <summary>
        /// The value must be there; the message, when given, is the error's.
        /// </summary>
        public static void NotNull(this object value, string name, string message)
        {
            if (value == null)
            {
                throw new ArgumentException(message ?? name + "IsRequired");
            }
        }

        /// <summary>
        /// Reads the text as a <typeparamref name="T"/> (invariant culture); an enum member by its
        /// name as spelt, else ignoring case, or by number.
        /// </summary>
        public static T Parse<T>(this string value, string name)
        {
            try
            {
                var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                if (type.IsEnum)
                {
                    return (T)Enum.Parse(type, value.Trim(), !Enum.GetNames(type).Contains(value.Trim()));
                }

                return (T)TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, value.Trim());
            }
            catch (Exception)
            {
                throw new ArgumentException("Invalid" + name);
            }
        }

        /// <summary>
        /// Reads the text as a defined member of the enum <typeparamref name="T"/>, by name as spelt,
        /// else ignoring case, or by number.
        /// </summary>
        public static T ParseEnum<T>(this string value, string name) where T : struct
        {
            T result;
            if (string.IsNullOrWhiteSpace(value)
                || !(Enum.TryParse(value.Trim(), false, out result) || Enum.TryParse(value.Trim(), true, out result))
                || !Enum.IsDefined(typeof(T), result))
            {
                throw new ArgumentException("Invalid" + name);
            }

            return result;
        }

        /// <summary>
        /// The value must be a defined member of its enum.
        /// </summary>
        public static void EnumDefined<T>(this T value, string name)
        {
            if (value == null || !Enum.IsDefined(value.GetType(), value))
            {
                throw new ArgumentException("Invalid" + name);
            }
        }

        /// <summary>
        /// Every property marked [Required] must have a value (text not blank).
        /// </summary>
        public static void Validate<T>(T request)
        {
            Validate((object)request);
        }

        /// <summary>
        /// Every property marked [Required] must have a value (text not blank).
        /// </summary>
        public static void Validate(object request)
        {
            NotNull(request, "request");
            foreach (var property in request.GetType().GetProperties().Where(p => p.IsDefined(typeof(RequiredAttribute), true)))
            {
                var value = property.GetValue(request, null);
                if (value == null || value is string text && string.IsNullOrWhiteSpace(text))
                {
                    throw new ArgumentException(property.Name + "IsRequired");
                }
            }
        }

        /// <summary>
        /// Tells whether the text is one email address (local part, @, domain with a dot), nothing
        /// more; empty text is not.
        /// </summary>
        public static bool ValidateEmail(this string email)
        {
            return !string.IsNullOrWhiteSpace(email)
                && System.Text.RegularExpressions.Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
