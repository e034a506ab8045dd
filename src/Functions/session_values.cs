/*
 * Maps a bearer token to the supplier it was issued to by looking it up in supplier_token.
 */
using tellera.utilities.Models;

namespace tellera.utilities.Functions
{
    public class session_values
    {
        /// <summary>The supplier of a "Bearer &lt;token&gt;" header, else null.</summary>
        public logintoken gettokenvalueactualsupplier(string authHeader)
        {
            if (authHeader == null || !authHeader.StartsWith("Bearer "))
                return null;
            // Substring(7) drops the seven-character "Bearer " prefix; a token with no row gives
            // null, the same as a missing header or one with another prefix.
            var supplier_gid = new dbconn().GetExecuteScalar("select supplier_gid from supplier_token where token = ?", authHeader.Substring(7));
            return supplier_gid == null ? null : new logintoken { supplier_gid = supplier_gid };
        }
    }
}
