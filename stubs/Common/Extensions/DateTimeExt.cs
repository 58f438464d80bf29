// Stand-in for the maker's Renlaza.Common.Extensions.DateTimeExt: conversions between dates and Unix offsets (milliseconds since 1970-01-01 UTC).
namespace Renlaza.Common.Extensions
{
    using System;
    using System.Collections.Generic;

    public static partial class DateTimeExt
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static long ToUnixOffset(this DateTime date)
        {
            return (long)(date.ToUniversalTime() - UnixEpoch).TotalMilliseconds;
        }

        public static long? ToUnixOffset(this DateTime? date)
        {
            return date.HasValue ? date.Value.ToUnixOffset() : (long?)null;
        }

        public static DateTime FromUnixOffset(this long offset, DateTimeKind kind)
        {
            var utc = UnixEpoch.AddMilliseconds(offset);
            return kind == DateTimeKind.Local ? utc.ToLocalTime() : DateTime.SpecifyKind(utc, kind);
        }

        public static DateTime? FromUnixOffset(this long? offset, DateTimeKind kind)
        {
            return offset.HasValue ? offset.Value.FromUnixOffset(kind) : (DateTime?)null;
        }
    }
}
