/*
 * Shows a modal credentials prompt for the given permission, built from GlobalPM's shared
 * connection settings, and returns whether the user accepted it.
 */
using System.Windows.Forms;

using RT_CoreUi.Forms;

namespace RT_WebModule
{
    public static class GlobalUtil
    {
        public static bool PromptCredentials(string appPermission)
        {
            bool isValid = false;
            GlobalPM.Instance.CheckIsConnected();

            using (SecurityOverridePrompt frmSecurityPrompt = new SecurityOverridePrompt(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, appPermission, false, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel))
            {
                frmSecurityPrompt.SetTitle("Enter Credentials");
                frmSecurityPrompt.SetAcceptText("Continue");

                // Cancelling or closing the dialog gives any result other than OK, so the method
                // returns false.
                if (frmSecurityPrompt.ShowDialog() == DialogResult.OK) { isValid = true; }

            }

            return isValid;

        }

    }
}
