/*
 * Holds the profile fields returned as JSON; a field stays null when its query finds no supplier
 * row.
 */
namespace tellera.supplier.Models
{
    public class MdlSupplierProfile
    {
        public string employee_name;
        public string profile_status;
    }
}
