/*
 * Reads single values from the signed-in supplier's row into MdlSupplierProfile; each field is
 * null when no supplier row matches, as for ts9 in the tests.
 */
using tellera.supplier.Models;
using tellera.utilities.Functions;

namespace tellera.supplier.DataAccess
{
    public class DaSupplierProfile
    {
        dbconn objdbconn = new dbconn();

        public void DaGetEmployeename(string supplier_gid, MdlSupplierProfile values)
        {
            values.employee_name = objdbconn.GetExecuteScalar("select supplier_name from supplier where supplier_gid = ?", supplier_gid);
        }

        public void Daprofilecheck(MdlSupplierProfile values, string supplier_gid)
        {
            values.profile_status = objdbconn.GetExecuteScalar("select profile_status from supplier where supplier_gid = ?", supplier_gid);
        }
    }
}
