using System.Data;

namespace tellera.abm.Models
{
    public class MdlAbmDashboard
    {
        public DataTable institution_list { get; set; }
        public DataTable anchorbuyer_list { get; set; }
        public int open_count { get; set; }
        public int closed_count { get; set; }
        public DataTable query_list { get; set; }
    }
}
