// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.ExceptionHandling types that the project names (members in the files beside).
namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    using System;
    using System.Collections.Generic;

    public partial class ExceptionPolicyFactory
    {
    }

    public static partial class ExceptionPolicy
    {
    }

    public partial class ExceptionManager
    {
    }
}
