/*
 * Sign-in details for the document service. Endpoint is the site's base address, which is the
 * address the user types as SiteName (for example http://127.0.0.1:8731/); it is not stored apart.
 */
namespace ObraTo.NormalizedClasses
{
    public class JaldaLinCredentials
    {
        public string SiteName { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool SavePassword { get; set; }

        public string Endpoint => SiteName;
    }
}
