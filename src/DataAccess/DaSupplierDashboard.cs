/*
 * Reads the dashboard data for one supplier: the institutions it is linked to, the anchor buyers
 * under one institution, and the open and closed counts and the query list for one institution and
 * anchor buyer. Each method fills one part of a caller-supplied MdlAbmDashboard, and every query
 * is filtered by supplier_gid.
 */
using tellera.abm.Models;
using tellera.utilities.Functions;
using System;

namespace tellera.supplier.DataAccess
{
    public class DaSupplierDashboard
    {
        dbconn objdbconn = new dbconn();

        public void DaGetinstitution(string supplier_gid, MdlAbmDashboard values)
        {
            // supplier_anchorbuyer holds one row per institution and anchor buyer pair, so
            // distinct collapses the repeats: ts1 has ti1 twice (ta1, ta2) and ti2 once, which
            // gives ti1, ti2.
            values.institution_list = objdbconn.GetDataTable("select distinct institution_gid, institution_name from supplier_anchorbuyer " +
                "join institution using (institution_gid) where supplier_gid = ? order by 1", supplier_gid);
        }

        public void DaGetanchorbuyer(string supplier_gid, string institution_gid, MdlAbmDashboard values)
        {
            // ts2 also links ta4 to ti1, but the supplier filter keeps it out of ts1's list.
            values.anchorbuyer_list = objdbconn.GetDataTable("select anchorbuyer_gid, anchorbuyer_name from supplier_anchorbuyer " +
                "join anchorbuyer using (anchorbuyer_gid) where supplier_gid = ? and institution_gid = ? order by 1", supplier_gid, institution_gid);
        }

        public void DaGetDonuChartCount(string supplier_gid, string institution_gid, string anchorbuyer_gid, MdlAbmDashboard values)
        {
            // An aggregate with no group by returns exactly one row even when nothing matches, so
            // Rows[0] always exists and both counts are then 0. For ts1, ti1 and ta1, tq1 and tq2
            // are Open and tq3 is Closed, which gives 2 and 1.
            var dt = objdbconn.GetDataTable("select count(if(query_status = 'Open', 1, null)), count(if(query_status = 'Closed', 1, null)) " +
                "from institution_query where supplier_gid = ? and institution_gid = ? and anchorbuyer_gid = ?", supplier_gid, institution_gid, anchorbuyer_gid);
            values.open_count = Convert.ToInt32(dt.Rows[0][0]);
            values.closed_count = Convert.ToInt32(dt.Rows[0][1]);
        }

        public void Getanchorbuyerqueryfrominstitution(string supplier_gid, string institution_gid, string anchorbuyer_gid, MdlAbmDashboard values)
        {
            // order by 1 sorts on query_gid; tq4 is under ta2 and tq5 belongs to ts2, so only tq1,
            // tq2 and tq3 match.
            values.query_list = objdbconn.GetDataTable("select query_gid, query_description, query_status from institution_query " +
                "where supplier_gid = ? and institution_gid = ? and anchorbuyer_gid = ? order by 1", supplier_gid, institution_gid, anchorbuyer_gid);
        }
    }
}
