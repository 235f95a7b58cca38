/*
 * Checks that ErrHandler.LogError, with the flags used here, writes the error to the client's
 * debug log for today's date and then rethrows the same exception object.
 */
using System;
using System.IO;
using WelreRel.Client.GUI;
using Xunit;

namespace WelreRel.Tests
{
    public class ErrHandlerTests
    {
        [Fact]
        public void AnUnhandledErrorIsLoggedToTheDatedDebugLogAndThrownAgain()
        {
            // Creates the application data folder first, which the log file is written into.
            Helper.CreateWelreRelApplicationDataSubfolder();
            // A GUID makes the marker unique, so a line from an earlier run in the same day's log
            // cannot satisfy the check.
            string marker = "marker " + Guid.NewGuid().ToString("N");
            InvalidOperationException error = new InvalidOperationException(marker);

            InvalidOperationException thrown = Assert.Throws<InvalidOperationException>(
                () => ErrHandler.Instance.LogError(eSeverity.Warning, "While testing", error, true, false));

            Assert.Same(error, thrown);
            string file = Path.Combine(Helper.GetWelreRelApplicationDataSubfolderPath(),
                "WelreRel Client Debug Log " + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            Assert.Contains("Warning: While testing: InvalidOperationException: " + marker, File.ReadAllText(file));
        }
    }
}
