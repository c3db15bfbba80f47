/*
 * Checks the help locator under the de-DE UI culture against a temporary help folder. A present
 * page is found in the application subfolder of the parent culture. A missing page falls back to
 * the error page in the invariant folder. An empty string comes back once the error page is gone
 * too.
 */
using System;
using System.IO;
using AlraLio.Utility.Application;
using AlraLio.Utility.Globalization;
using NUnit.Framework;

namespace AlraLio.Help
{
    [TestFixture]
    public class TestHelpLocator
    {
        private class ApplicationInformation : IApplicationInformation
        {
            public string ApplicationName
            {
                get { return "PressTool"; }
            }
        }

        [Test]
        [SetUICulture("de-DE")]
        public void TestGetHelpPathFallsBackToErrorPageThenEmpty()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // Only the neutral "de" folder exists, with no "de-DE", so the lookup has to fall back
            // to the parent culture.
            Directory.CreateDirectory(Path.Combine(folder, "de", "PressTool"));
            File.WriteAllText(Path.Combine(folder, "de", "PressTool", "PT.htm"), "");
            File.WriteAllText(Path.Combine(folder, "error.htm"), "");
            var locator = new HelpLocator(new ApplicationInformation(), new TranslatedFileFinder(folder));
            try
            {
                // de-DE has no folder, so the page comes from its parent culture, and the error
                // page from the invariant folder.
                Assert.AreEqual(Path.Combine(folder, "de", "PressTool\\PT.htm"), locator.GetHelpPath("PT.htm"));
                Assert.AreEqual(Path.Combine(folder, "error.htm"), locator.GetHelpPath("missing.htm"));

                File.Delete(Path.Combine(folder, "error.htm"));
                // With neither the page nor error.htm present, the result is an empty string
                // rather than an exception.
                Assert.AreEqual("", locator.GetHelpPath("missing.htm"));
            }
            finally
            {
                // The recursive delete removes the temporary tree even when an assertion fails.
                Directory.Delete(folder, true);
            }
        }
    }
}
