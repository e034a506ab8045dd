/*
 * Holds the dashboard results returned as JSON; each DataTable becomes an array of row objects
 * keyed by column name.
 */
using System.Data;

namespace tellera.abm.Models
{
    public class MdlAbmDashboard
    {
        public DataTable institution_list;
        public DataTable anchorbuyer_list;
        public int open_count;
        public int closed_count;
        public DataTable query_list;
    }
}
