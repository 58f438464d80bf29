using Renlaza.ASMS.Entities;
using System.Collections.Generic;
using USDKEntities = Renlaza.ASDK.Entities;

namespace Renlaza.Application.Services.BRAux
{
    /// <summary>
    /// Interfaz que implementa los métodos del Usdk para items
    /// </summary>
    public interface IItemUsdkBR
    {
        /// <summary>
        /// Método que busca items por el texto indicado
        /// </summary>
        /// <param name="text">texto que se usa como filtro para la búsqueda</param>
        /// <param name="userId">usuario que solicita la la busqueda</param>
        /// <returns>Lista de items</returns>
        List<USDKEntities.ItemInfo> SearchItem(string text, int userId, RenlazaType[] types, PageInfo pageinfo, RepositoryType repository = RepositoryType.USDKDB);

        /// <summary>
        /// Lists items by the user rather than by search text, with the same type filter, paging
        /// and repository default as SearchItem.
        /// </summary>
        List<USDKEntities.ItemInfo> ListByClient(int userId, RenlazaType[] types, PageInfo pageinfo, RepositoryType repository = RepositoryType.USDKDB);

        /// <summary>
        /// Obtiene un usdk item por id
        /// </summary>
        /// <param name="Id">Identificador de item</param>
        /// <returns>Usdk item</returns>
        USDKEntities.ItemInfo GetObject(int Id);
    }
}
