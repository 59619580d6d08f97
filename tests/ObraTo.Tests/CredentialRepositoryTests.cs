using ObraTo.NormalizedClasses;
using Xunit;

namespace ObraTo.Tests
{
    public class CredentialRepositoryTests
    {
        private readonly FakeUserSettingsServices _settings = new FakeUserSettingsServices();

        private void Save(bool savePassword) => new UserLocalAppDataCredentialRepository(_settings).Save(
            new JaldaLinCredentials {SiteName = "http://site/", Username = "u", Password = "s3cret", SavePassword = savePassword});

        private string LoadedPassword() => new UserLocalAppDataCredentialRepository(_settings).Load().Password;

        [Fact]
        public void WithoutSavePasswordAnEarlierPasswordIsDropped()
        {
            Save(true);
            Save(false);

            Assert.Equal("", _settings.UserSettings.PasswordEncrypted);
            Assert.Equal("", LoadedPassword());
            Assert.Equal(2, _settings.SaveCount);
        }

        [Fact]
        public void WithSavePasswordThePasswordIsStoredEncryptedAndLoadsBack()
        {
            Save(true);

            Assert.NotEqual("", _settings.UserSettings.PasswordEncrypted);
            Assert.DoesNotContain("s3cret", _settings.UserSettings.PasswordEncrypted);
            Assert.Equal("s3cret", LoadedPassword());
        }
    }
}
