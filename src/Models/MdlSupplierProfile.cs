namespace tellera.supplier.Models
{
    public class MdlSupplierProfile
    {
        public string employee_name { get; set; }
        public string profile_status { get; set; }
    }
}
