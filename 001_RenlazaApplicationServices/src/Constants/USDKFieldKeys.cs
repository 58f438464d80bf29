/*
 * Holds the field-key strings AllowCreation and AllowClose as constants.
 */
namespace Renlaza.Application.Services.Constants
{
    public static class USDKFieldKeys
    {
        public const string AllowCreation = "AllowCreation";
        public const string AllowClose = "AllowClose";
    }
}
