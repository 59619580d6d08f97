/*
 * Declares the contract for connecting with supplied credentials, returning a bool.
 */
using ObraTo.NormalizedClasses;
using log4net;

namespace ObraTo.Services
{
    public interface IApiConnectionServices
    {
        bool EstablishJaldaLinConnection(JaldaLinCredentials jaldaLinCredentials);
    }
}
