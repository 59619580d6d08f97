/*
 * Holds the current user's settings and writes them back with Save. ConfigFolder is the folder
 * they are kept in, and ConfigurationIsValid tells whether that folder could be used.
 */
namespace ObraTo.Services
{
    public interface IUserSettingsServices
    {
        UserSettings UserSettings { get; }

        string ConfigFolder { get; }

        bool ConfigurationIsValid { get; }

        void Save();
    }
}
