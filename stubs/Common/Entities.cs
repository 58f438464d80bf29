// Stand-in for the maker's common entities: the enums that the project names, with the members it uses.
namespace Renlaza.Common.Entities
{
    /// <summary>
    /// The platform's applications; settings are kept per application.
    /// </summary>
    public enum ApplicationCode
    {
        API = 1,
        ASPX_APP = 2,
        ASSWEB = 3,
        AdminConsole = 4,
        Administration = 5,
        App = 6,
        FrameWork = 7,
        FrameWorkCallCenter = 8,
        MCServicesAPI = 9,
        RenlazaItsm = 10,
        RenlazaProduct = 11,
        RenlazaProductSetting = 12,
        Renlaza_ASAP_CLIENTE_WEB = 13,
        SDK = 14,
    }
}
