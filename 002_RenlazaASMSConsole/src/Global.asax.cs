/*
 * Starts the application by bringing up the shared web controller, adding the ASMS factory
 * extension to the application container, and then setting the issuer details that OpenIdClient
 * uses for single sign-on.
 */
using Renlaza.ASMS.Factories;
using Renlaza.Common;
using Renlaza.Common.Infraestructure;
using Unity;
using System;
using Renlaza.Common.Configuration;
using Renlaza.Common.SSO;
using Renlaza.Common.Web;

namespace Renlaza.ASMS.Console
{
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Runs once, before the first Global instance is created, so the factory extension is in
        /// the container before requests are served.
        /// </summary>
        static Global()
        {
            // Sets the initial configuration of Web Controller
            Common.Web.Controller.StartApplication();
            ((ApplicationInstance)ApplicationContext.Instance).ApplicationContainer.AddExtension(new ASMSFactory());
        }

        /// <summary>
        /// Assigns a static property, so this issuer, key and header name apply to every
        /// OpenIdClient use in the process.
        /// </summary>
        protected void Application_Start(object sender, EventArgs e)
        {
            // Se configura el cliente OpenIdClient para el uso del SSO
            OpenIdClient.IssuerConfiguration = new IssuerConfiguration()
            {
                Issuer = "issuer.example",
                IssuerKey = "ASMS",
                Header = "X-Authorization"
            };
        }
    }
}
