/*
 * Sets up the JaldaLin connection by passing the credentials to the API and turns the response
 * into a bool. It logs the API's error message on failure or the configured endpoint on success.
 */
using System.Reflection;
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;
using log4net;

namespace ObraTo.Services
{
    public class JaldaLinApiConnectionServices : IApiConnectionServices
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType.Name);

        private readonly IJaldaLinApi _jaldaLinApi;

        public JaldaLinApiConnectionServices(IJaldaLinApi jaldaLinApi)
        {
            _jaldaLinApi = jaldaLinApi;
        }

        public bool EstablishJaldaLinConnection(JaldaLinCredentials jaldaLinCredentials)
        {
            SuccessResponse initializeResponse = _jaldaLinApi.InitializeJaldaLinConnection(jaldaLinCredentials);
            if (!initializeResponse.IsSuccessful)
            {
                Log.Error($"Connection FAILED. {initializeResponse.ErrorMessage}");
                return false;
            }

            // Only the endpoint from the credentials is written to the log.
            Log.Info($"Connection configured for '{jaldaLinCredentials.Endpoint}'");
            return true;
        }
    }
}
