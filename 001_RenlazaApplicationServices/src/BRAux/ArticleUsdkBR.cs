/*
 * Checks the search text and then passes it, with the user id, to ArticleUsdkDa, which returns one
 * article per result row.
 */
using System;
using System.Collections.Generic;
using ArticleInfo = Renlaza.ASS.Entities.ArticleInfo;

namespace Renlaza.Application.Services.BRAux
{
    public class ArticleUsdkBR : IArticleUsdkBR
    {
        private readonly ArticleUsdkDa _data;

        public ArticleUsdkBR()
        {
            _data = new ArticleUsdkDa();
        }

        public List<ArticleInfo> SearchItem(string text, int userId)
        {
            // Null or empty text is rejected here, so the stored procedure is never run without a
            // search term.
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentException("Text needs some argument");
            }
            return _data.SearchItems(text, userId);
        }
    }
}
