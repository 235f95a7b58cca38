using System.Reflection;
using WelreRel.Client.GUI;
using Xunit;

namespace WelreRel.Tests
{
    // Swaps shared singletons and uses Windows Forms, so it does not run alongside other such tests.
    [Collection("UI")]
    public class GettingStartedTests
    {
        private static void PressOK(frmGettingStarted frm)
        {
            typeof(frmGettingStarted).GetMethod("OKButtonClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
        }

        [Fact]
        public void TheGuideRemembersItsStepAndFinishingStartsItOver()
        {
            ClientSettings previous = ClientSettings.Instance;
            ClientSettings settings = new ClientSettings();
            settings.CurrentGettingStartedStep = (int)eGettingStartedStep.S020_CreateDevice;
            settings.ForceThisToBeInstance();
            try
            {
                using (frmGettingStarted frm = new frmGettingStarted())
                {
                    PressOK(frm);
                }
                Assert.Equal((int)eGettingStartedStep.S030_OpenDeviceOptions, settings.CurrentGettingStartedStep);
                Assert.True(settings.ShowGettingStartedOnStartup);

                settings.CurrentGettingStartedStep = (int)eGettingStartedStep.S900_Finish;
                using (frmGettingStarted frm = new frmGettingStarted())
                {
                    PressOK(frm);
                }
                Assert.Equal((int)eGettingStartedStep.S000_Start, settings.CurrentGettingStartedStep);
                Assert.False(settings.ShowGettingStartedOnStartup);
            }
            finally
            {
                previous.ForceThisToBeInstance();
            }
        }
    }
}
