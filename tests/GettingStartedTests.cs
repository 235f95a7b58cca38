/*
 * Checks that the getting-started guide moves the shared settings' step forward when OK is
 * pressed, and that finishing it resets the step and stops the guide from opening at startup.
 */
using WelreRel.Client.GUI;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    // Swaps shared singletons and uses Windows Forms, so it does not run alongside other such tests.
    [Collection("UI")]
    public class GettingStartedTests
    {
        [Fact]
        public void TheGuideRemembersItsStepAndFinishingStartsItOver()
        {
            ClientSettings previous = ClientSettings.Instance;
            ClientSettings settings = new ClientSettings();
            settings.CurrentGettingStartedStep = (int)eGettingStartedStep.S020_CreateDevice;
            // The form reads and writes ClientSettings.Instance, so this settings object is made
            // the instance, and the finally block puts the previous one back.
            settings.ForceThisToBeInstance();
            try
            {
                using (frmGettingStarted frm = new frmGettingStarted())
                {
                    // From the create-device step, OK advances to the open-device-options step.
                    Call(frm, "OKButtonClicked");
                }
                Assert.Equal((int)eGettingStartedStep.S030_OpenDeviceOptions, settings.CurrentGettingStartedStep);
                Assert.True(settings.ShowGettingStartedOnStartup);

                // From the finish step, OK wraps to the start step and turns off showing the guide
                // at startup.
                settings.CurrentGettingStartedStep = (int)eGettingStartedStep.S900_Finish;
                using (frmGettingStarted frm = new frmGettingStarted())
                {
                    Call(frm, "OKButtonClicked");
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
