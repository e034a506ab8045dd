/*
 * Carries the supplier id found for a bearer token; TokenHandler uses it as the identity name.
 */
namespace tellera.utilities.Models
{
    public class logintoken
    {
        public string supplier_gid;
    }
}
