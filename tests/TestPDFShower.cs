/*
 * Checks that showing a PDF with no reader available throws PDFReaderException carrying the
 * expected message. It also checks that the help resource bundle returns the same text under
 * "NoPDFReaderInstalled".
 */
using System;
using System.IO;
using NUnit.Framework;

namespace AlraLio.Help
{
    [TestFixture]
    public class TestPDFShower
    {
        private const string NO_PDF_READER_INSTALLED = "Help file cannot be opened because there is no PDF reader installed to open the file. Please install a PDF file viewer to access PDF help files.";

        [Test]
        public void TestPopupHelpDialogWithoutPDFAssociation()
        {
            var empty = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(empty);
            // Points the XDG configuration and data search paths at the empty folder, so lookups
            // that follow the XDG base directory rules find nothing there.
            foreach (var variable in new[] { "XDG_CONFIG_HOME", "XDG_DATA_HOME", "XDG_DATA_DIRS" })
            {
                Environment.SetEnvironmentVariable(variable, empty);
            }
            try
            {
                // The PDF file is never created; only the resulting exception and its message are
                // checked.
                var exception = Assert.Throws<PDFReaderException>(() => new PDFShower().PopupHelpDialog(Path.Combine(empty, "Launcher.pdf")));
                Assert.AreEqual(NO_PDF_READER_INSTALLED, exception.Message);
            }
            finally
            {
                // A non-recursive delete is enough, because nothing is written into the folder.
                Directory.Delete(empty);
            }
        }

        [Test]
        public void TestResourceBundleReadsHelpStrings()
        {
            Assert.AreEqual(NO_PDF_READER_INSTALLED, ResourceBundleHelp.GetResourceBundle().GetString("NoPDFReaderInstalled"));
        }
    }
}
