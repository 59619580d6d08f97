/*
 * Loads and saves the sign-in details the connection panel shows.
 */
using ObraTo.NormalizedClasses;

namespace ObraTo.Services
{
    public interface ICredentialRepository
    {
        JaldaLinCredentials Load();

        void Save(JaldaLinCredentials credentials);
    }
}
