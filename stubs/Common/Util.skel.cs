// Stand-in for the maker's Renlaza.Common.Util types that the project names (skeleton; members in the files beside).
namespace Renlaza.Common.Util
{
    using System;
    using System.Collections.Generic;

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class MaxLengthAttribute : Attribute
    {
        public int MaxLength { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class RequiredAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class EnumerationAttribute : Attribute
    {
    }

    public static partial class Validator
    {
    }

    public static partial class CommonValues
    {
    }
}
