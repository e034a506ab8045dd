/*
 * Serves supplier profile data through authenticated HTTP GET actions. Both actions resolve the
 * caller's session from the Authorization header. Each passes the supplier_gid from that session,
 * with a fresh profile model, to one data-access object and returns that model with status 200.
 */
using tellera.supplier.DataAccess;
using tellera.supplier.Models;
using tellera.utilities.Functions;
using tellera.utilities.Models;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace tellera.supplier.Controllers
{
    [RoutePrefix("api/SupplierProfile")]
    [Authorize]
    public class SupplierProfileController : ApiController
    {

        DaSupplierProfile objSupplier = new DaSupplierProfile();
        session_values Objgetgid = new session_values();
        logintoken getsessionvalues = new logintoken();

        [ActionName("GetEmployeename")]
        [HttpGet]
        public System.Net.Http.HttpResponseMessage GetEmployeename()
        {
            MdlSupplierProfile objapimdlprofile = new MdlSupplierProfile();
            // GetValues throws if the Authorization header is absent; only its first value is
            // read.
            var authHeader = Request.Headers.GetValues("Authorization").FirstOrDefault();
            getsessionvalues = Objgetgid.gettokenvalueactualsupplier(authHeader);
            // The returned body is whatever this call leaves in the model passed to it.
            objSupplier.DaGetEmployeename(getsessionvalues.supplier_gid, objapimdlprofile);
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, objapimdlprofile);
        }

        [ActionName("profilecheck")]
        [HttpGet]
        public System.Net.Http.HttpResponseMessage profilecheck()
        {
            MdlSupplierProfile objapimdlprofile = new MdlSupplierProfile();
            var authHeader = Request.Headers.GetValues("Authorization").FirstOrDefault();
            getsessionvalues = Objgetgid.gettokenvalueactualsupplier(authHeader);
            // Argument order is reversed from DaGetEmployeename: the model comes first and the
            // supplier id second.
            objSupplier.Daprofilecheck(objapimdlprofile, getsessionvalues.supplier_gid);
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, objapimdlprofile);
        }
    }
}
