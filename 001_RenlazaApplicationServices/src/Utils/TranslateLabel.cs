/*
 * Picks the resource class for a language and returns that class's translation of the label key.
 * Por and Pt both use ResourcePt.
 */
using System;

namespace Renlaza.Application.Services.Utils
{
    public static class TranslateLabel
    {
        public static string Translate(Generic.Language lang, string data)
        {
            string retorno = string.Empty;
            switch (lang)
            {
                case Generic.Language.Esp:
                    retorno = ResourceEs.Translate(data);
                    break;
                case Generic.Language.Ing:
                    retorno = ResourceEn.Translate(data);
                    break;
                case Generic.Language.Por:
                case Generic.Language.Pt:
                    retorno = ResourcePt.Translate(data);
                    break;
                default:
                    // Any other language value, an undefined enum number included, throws instead
                    // of returning the key untranslated.
                    throw new ArgumentException("InvalidLanguage");
            }

            return retorno;
        }
    }
}
