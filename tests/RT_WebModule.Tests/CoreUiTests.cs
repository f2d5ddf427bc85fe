/*
 * Tests two start-up gates. SecurityOverridePrompt.CheckCredentials returns null when a login is
 * accepted and holds the required permission, and one of two fixed messages otherwise.
 * StartupValidation.RunStartupProcess must tell the caller to stop, with a message, when the
 * licence server at the URL refuses the key or cannot be reached. The credentials test saves a
 * company's permission, group, group-permission link and three employees through one
 * PersistenceManager. It then checks them through a second, fresh one.
 */
using System;
using System.Threading.Tasks;
using EntityServices.Interfaces;
using EntityServices.Services;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT_CoreUi.Forms;
using RT_CoreUi.Services;
using Xunit;

namespace RT_WebModule.Tests
{
    /// <summary>The credentials prompt's rule and the start-up licence check against the licence stand-in.</summary>
    public class CoreUiTests
    {
        /// <summary>
        /// Assert.Equal compares these texts exactly, so they must match the prompt's wording
        /// character for character.
        /// </summary>
        private const string NoAccess = "This user does not have access to this function.";
        private const string BadLogin = "The user name or password is not correct.";

        [Fact]
        public void PromptPassesOnlyTheRightPasswordWithThePermission()
        {
            var pm = new PersistenceManager(true, string.Empty);
            // The clock-derived company code keeps each run's rows and permission name apart from
            // earlier runs. It lies between 1000 and 1,000,000,999; for example, Ticks ending in
            // 123456789 gives 123456789 + 1000 = 123457789.
            long company = DateTime.Now.Ticks % 1000000000 + 1000;
            string perm = "TEST_PERM_" + company;
            var permission = new AppPermission { Display = perm };
            var group = new SecurityGroup { CompanyCode = company, Name = "managers" };
            pm.AddEntity(permission);
            pm.AddEntity(group);
            // Only boss's group is linked to the permission. clerk has no group, so clerk is a
            // correct login that lacks the permission.
            pm.AddEntity(new SecurityGroupPermission { SecurityGroupId = group.SecurityGroupId, AppPermissionId = permission.AppPermissionId });
            pm.AddEntity(new Employee { CompanyCode = company, SecurityGroupId = group.SecurityGroupId, UserName = "boss", Password = "pw1", IsActive = true });
            pm.AddEntity(new Employee { CompanyCode = company, UserName = "clerk", Password = "pw2", IsActive = true });
            pm.AddEntity(new Employee { CompanyCode = company, UserName = "rtadmin", Password = "pw3", IsActive = true });
            Assert.True(pm.SaveChanges().Ok);

            var reader = new PersistenceManager(true, string.Empty);
            using (var prompt = new SecurityOverridePrompt(reader, company, 0, perm, false, LoggingService.Instance, "ERROR"))
            {
                // The user name is matched without regard to case ('Boss' finds 'boss'), but the
                // password must match exactly ('PW1' fails). An unknown user gets the same message
                // as a wrong password.
                Assert.Null(prompt.CheckCredentials("Boss", "pw1"));
                Assert.Equal(BadLogin, prompt.CheckCredentials("boss", "PW1"));
                Assert.Equal(BadLogin, prompt.CheckCredentials("nobody", "pw1"));
                Assert.Equal(NoAccess, prompt.CheckCredentials("clerk", "pw2"));
            }
            // No saved permission carries this text. Here boss is refused and rtadmin, which has
            // no group, is accepted.
            using (var prompt = new SecurityOverridePrompt(reader, company, 0, "must be rtadmin", false, LoggingService.Instance, "ERROR"))
            {
                Assert.Equal(NoAccess, prompt.CheckCredentials("boss", "pw1"));
                Assert.Null(prompt.CheckCredentials("rtadmin", "pw3"));
            }
        }

        [Fact]
        public async Task StartupStopsWhenTheLicenceServerRefusesOrIsAway()
        {
            // The test output folder without a trailing slash or backslash, passed as the start-up
            // directory.
            var dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            int port = AppHarness.FreePort();
            var info = new ExCoreInfo { LoggingLevel = "ERROR", ProgramName = "tests" };
            // The server is killed in finally so that a failed assertion does not leave it running
            // on the port.
            using (var server = AppHarness.StartStandIn("LicenseServer", port))
            {
                try
                {
                    // The server on this port is expected to refuse 'some-key'. The result must
                    // stop start-up, ask for a message containing 'refused', and carry no licence.
                    var refused = await StartupValidation.RunStartupProcess($"http://127.0.0.1:{port}/", dir, "some-key", "x", true, false,
                        LoggingService.Instance, info, QueryStrategy.Normal);
                    Assert.False(refused.Continue);
                    Assert.True(refused.ShowMessage);
                    Assert.Contains("refused", refused.MessageToShow);
                    Assert.Null(refused.License);
                }
                finally
                {
                    server.Kill();
                }
            }
            // A port found free after the server is gone has nothing listening on it, so the
            // request cannot connect and the message must say the server could not be reached.
            var away = await StartupValidation.RunStartupProcess($"http://127.0.0.1:{AppHarness.FreePort()}/", dir, "", "x", true, false,
                LoggingService.Instance, info, QueryStrategy.Normal);
            Assert.False(away.Continue);
            Assert.True(away.ShowMessage);
            Assert.Contains("could not be reached", away.MessageToShow);
        }
    }
}
