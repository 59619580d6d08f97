/*
 * Copies sign-in details between a credentials object and the stored user settings. The password
 * is encrypted through DataProtection on save and decrypted on load. Load only reads values the
 * settings service already holds. Save assigns all four fields and then persists them with one
 * call.
 */
using System.Reflection;
using ObraTo.NormalizedClasses;
using ObraTo.Services;
using log4net;

namespace ObraTo
{
	public class UserLocalAppDataCredentialRepository : ICredentialRepository
	{
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType?.Name);

		private readonly IUserSettingsServices _userSettingsServices;

		public UserLocalAppDataCredentialRepository(IUserSettingsServices userSettingsServices)
		{
			_userSettingsServices = userSettingsServices;
		}

		public JaldaLinCredentials Load()
		{
			Log.Debug("Loading credentials...");

			return new JaldaLinCredentials
			{
				SiteName = _userSettingsServices.UserSettings.SiteName,
				Username = _userSettingsServices.UserSettings.Username,
				Password = DataProtection.Unprotect(_userSettingsServices.UserSettings.PasswordEncrypted),
				SavePassword = _userSettingsServices.UserSettings.SavePassword
			};
		}

		public void Save(JaldaLinCredentials credentials)
		{
			Log.Debug($"Saving credentials (SavePassword = {credentials.SavePassword})...");

			_userSettingsServices.UserSettings.SiteName = credentials.SiteName;
			_userSettingsServices.UserSettings.Username = credentials.Username;
			// When SavePassword is false, the stored encrypted password is overwritten with an
			// empty string, so a password saved earlier is dropped rather than kept.
			_userSettingsServices.UserSettings.PasswordEncrypted = (credentials.SavePassword ? DataProtection.Protect(credentials.Password) : string.Empty);
			_userSettingsServices.UserSettings.SavePassword = credentials.SavePassword;

			// All four fields are assigned first, so this single call persists them together.
			_userSettingsServices.Save();
		}
	}
}
