// Stand-in for the maker's Renlaza.Common.Util.Validator: the members the project calls.
namespace Renlaza.Common.Util
{
    using System;
    using System.Collections.Generic;

    public static partial class Validator
    {
        public static void EnumDefined(Renlaza.Application.Services.Utils.Generic.Language _Language, string p1)
        {
            throw new NotImplementedException();
        }

        public static int? Parse(string effort, string p1)
        {
            throw new NotImplementedException();
        }

        public static string ParseEnum(string consoleType, string p1)
        {
            throw new NotImplementedException();
        }

        public static void Validate(Renlaza.Application.Services.Authentication.CreateAuthenticationCommand.Request message)
        {
            throw new NotImplementedException();
        }
    }
}
