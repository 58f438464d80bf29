namespace Renlaza.Component.Controls.Web.Pages
{
    using System;

    /// <summary>
    /// Clase para las páginas públicas de aspx.
    /// Heredando de esta clase, las urls construidas en el lado el servidor 
    /// (cs o cshtml) se resolverán automaticamente
    /// </summary>
    public class login : System.Web.UI.Page
    {
        /// <summary>
        /// Propiedad donde se almacena la url base de la página actual.
        /// </summary>
        protected string BaseUrl { get; set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Resolves the application root, e.g. "/" at the site root or "/app/" under a virtual
            // directory.
            this.BaseUrl = this.Page.ResolveUrl("~/");
        }
    }
}
