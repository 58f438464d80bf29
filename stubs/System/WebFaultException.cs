// Stand-in for System.ServiceModel.Web.WebFaultException<T>, which Mono's WCF lacks: a fault with the
// HTTP status code it is to be answered with.
namespace System.ServiceModel.Web
{
    using System.Net;
    using System.ServiceModel;

    /// <summary>
    /// A fault carrying <typeparamref name="T"/> as its detail and the status code of the answer.
    /// </summary>
    public class WebFaultException<T> : FaultException<T>
    {
        public WebFaultException(T detail, HttpStatusCode statusCode)
            : base(detail)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; private set; }
    }
}
