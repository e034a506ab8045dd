/*
 * Serves supplier dashboard data through authenticated HTTP GET actions. Every action follows the
 * same path: it reads the Authorization header, turns it into session values through a shared
 * helper, and passes the supplier_gid from those values, with any query parameters, to one
 * data-access object. It then returns the model it gave that call with status 200. The supplier
 * identity always comes from the token and never from the query string. All actions share the
 * three fields, and each action overwrites getsessionvalues before reading it.
 */
using tellera.abm.Models;
using tellera.supplier.DataAccess;
using tellera.utilities.Functions;
using tellera.utilities.Models;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace tellera.supplier.Controllers
{
    [RoutePrefix("api/SupplierDashboard")]
    [Authorize]
    public class SupplierDashboardController : ApiController
    {
        /// <summary>
        /// One data-access instance backs all four actions of this controller.
        /// </summary>
        DaSupplierDashboard objSupplierDashboard = new DaSupplierDashboard();
        session_values Objgetgid = new session_values();
        logintoken getsessionvalues = new logintoken();

        /// <summary>
        /// Get the Institution
        /// </summary>
        /// <returns></returns>
        [ActionName("Getinstitution")]
        [HttpGet]
        public System.Net.Http.HttpResponseMessage Getinstitution()
        {
            MdlAbmDashboard objapimdldashboard = new MdlAbmDashboard();
            // GetValues throws when the request has no Authorization header, so a missing header
            // fails here before reaching the data layer; only the first value is used.
            var authHeader = Request.Headers.GetValues("Authorization").FirstOrDefault();
            getsessionvalues = Objgetgid.gettokenvalueactualsupplier(authHeader);
            // The model is created empty and passed in, and that same object is returned, so the
            // response body is whatever this call leaves in it.
            objSupplierDashboard.DaGetinstitution(getsessionvalues.supplier_gid, objapimdldashboard);
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, objapimdldashboard);
        }




        /// <summary>
        /// Get the anchor buyers of an institution
        /// </summary>
        /// <param name="institution_gid"></param>
        /// <returns></returns>
        [ActionName("Getanchorbuyer")]
        [HttpGet]
        public System.Net.Http.HttpResponseMessage Getanchorbuyer(String institution_gid)
        {
            MdlAbmDashboard objapimdldashboard = new MdlAbmDashboard();
            var authHeader = Request.Headers.GetValues("Authorization").FirstOrDefault();
            getsessionvalues = Objgetgid.gettokenvalueactualsupplier(authHeader);
            // institution_gid is taken from the query string as received, while the supplier id
            // always comes from the token.
            objSupplierDashboard.DaGetanchorbuyer(getsessionvalues.supplier_gid, institution_gid, objapimdldashboard);
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, objapimdldashboard);
        }


        /// <summary>
        /// Get PieChart
        /// </summary>
        /// <param name="institution_gid"></param>
        /// <param name="anchorbuyer_gid"></param>
        /// <returns></returns>
        [ActionName("GetDonuChartCount")]
        [HttpGet]
        public System.Net.Http.HttpResponseMessage GetDonuChartCount(String institution_gid, String anchorbuyer_gid)
        {
            MdlAbmDashboard objapimdldashboard = new MdlAbmDashboard();
            var authHeader = Request.Headers.GetValues("Authorization").FirstOrDefault();
            getsessionvalues = Objgetgid.gettokenvalueactualsupplier(authHeader);
            // Arguments run supplier id, institution, anchor buyer, then the model that becomes
            // the response body.
            objSupplierDashboard.DaGetDonuChartCount(getsessionvalues.supplier_gid, institution_gid, anchorbuyer_gid, objapimdldashboard);
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, objapimdldashboard);
        }



        [ActionName("Getanchorbuyerqueryfrominstitution")]
        [HttpGet]

        public System.Net.Http.HttpResponseMessage Getanchorbuyerqueryfrominstitution(String institution_gid, String anchorbuyer_gid)
        {
            MdlAbmDashboard objapimdldashboard = new MdlAbmDashboard();
            var authHeader = Request.Headers.GetValues("Authorization").FirstOrDefault();
            getsessionvalues = Objgetgid.gettokenvalueactualsupplier(authHeader);
            // Takes the same argument order as DaGetDonuChartCount: supplier id, institution,
            // anchor buyer, then the model.
            objSupplierDashboard.Getanchorbuyerqueryfrominstitution(getsessionvalues.supplier_gid, institution_gid, anchorbuyer_gid, objapimdldashboard);
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, objapimdldashboard);
        }
    }
}
