/*
 * Sets up Web API routing and puts a token check in front of every request. TokenHandler turns the
 * Authorization header into a supplier id and makes it the request's principal before any
 * controller runs.
 */
using tellera.utilities.Functions;
using System.Net.Http;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace tellera.supplier
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // There is no {id} segment, so action arguments are bound from the query string, as in
            // api/SupplierDashboard/Getanchorbuyer?institution_gid=ti1.
            config.Routes.MapHttpRoute("DefaultApi", "api/{controller}/{action}");
            config.MessageHandlers.Add(new TokenHandler());
        }
    }

    /// <summary>Signs a request in as its bearer token's supplier; else [Authorize] answers 401.</summary>
    public class TokenHandler : DelegatingHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var objtoken = new session_values().gettokenvalueactualsupplier(request.Headers.Authorization?.ToString());
            // With no match the request still goes on, but it carries no authenticated identity.
            if (objtoken != null)
                request.GetRequestContext().Principal = new GenericPrincipal(new GenericIdentity(objtoken.supplier_gid), null);
            return base.SendAsync(request, cancellationToken);
        }
    }
}
