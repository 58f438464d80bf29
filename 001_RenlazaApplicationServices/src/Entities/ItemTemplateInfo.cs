namespace Renlaza.Application.Services.Entities
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ItemTemplateInfo
    {
    }
}
