/*
 * Holds one user's saved site, credentials, download folder and window state; the constructor
 * starts every string empty and both flags false, so nothing is null before values are loaded.
 */
namespace ObraTo.Services
{
    public class UserSettings
    {
        public UserSettings()
        {
            SiteName = string.Empty;
            Username = string.Empty;
            PasswordEncrypted = string.Empty;
            SavePassword = false;
            PreviouslySelectedDownloadFolder = string.Empty;
            WindowIsMaximized = false;
            // Four-element array defaulting to 0, 0, -1, -1.
            WindowPosition = new[] {0, 0, -1, -1};
        }

        public string SiteName { get; set; }

        public string Username { get; set; }

        public string PasswordEncrypted { get; set; }

        public bool SavePassword { get; set; }

        public string PreviouslySelectedDownloadFolder { get; set; }

        public bool WindowIsMaximized { get; set; }

        public int[] WindowPosition { get; set; }
    }
}
