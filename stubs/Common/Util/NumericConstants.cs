// Stand-in for the maker's Renlaza.Common.Util.NumericConstants: numeric constants the project names.
namespace Renlaza.Common.Util
{
    public static partial class NumericConstants
    {
        public const int Zero = 0;

        public const int One = 1;
    }
}
