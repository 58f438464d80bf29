using Renlaza.ASS.Entities;
using System.Collections.Generic;
using USDKEntities = Renlaza.ASDK.Entities;

namespace Renlaza.Application.Services.BRAux
{
    /// <summary>
    /// Interfaz que implementa los métodos del Usdk para articulos
    /// </summary>
    public interface IArticleUsdkBR
    {
        /// <summary>
        /// Método que busca articulos por el texto indicado
        /// </summary>
        /// <param name="text">texto que se usa como filtro para la búsqueda</param>
        /// <param name="userId">usuario que solicita la la busqueda</param>
        /// <returns>Lista de articulos</returns>
        List<ArticleInfo> SearchItem(string text, int userId);
    }
}
