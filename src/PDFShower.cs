using System;
using System.ComponentModel;
using System.Diagnostics;
using AlraLio.Help.UI;

namespace AlraLio.Help
{
    /// <summary>
    /// A class for launching the system dependent pdf help viewer (Acrobat)
    /// </summary>
    public class PDFShower : IHelpShower 
    {
        #region IHelpShower Members

        /// <summary>
        /// This function throws a <see cref="PDFReaderException">PDFReaderException</see> if the user has no PDF reader installed.
        /// </summary>
        public void PopupHelpDialog(string strUrl)
        {           
            // A missing ".pdf" association is checked before anything is started, so the user gets
            // the localized "no reader" message rather than a shell error.
            String strAssociatedProg = FileAssociation.FileExtentionInfo(FileAssociation.AssocStr.FriendlyAppName, ".pdf");
            
            //null if there is no associated program for the file ext.
            if (null == strAssociatedProg)
            {
                throw new PDFReaderException(HelpStrings.NoPDFReaderInstalled);
            }
            else
            {
                try
                {
                    Process.Start(strUrl);

                }
                catch (Win32Exception e)
                {
                    // Windows' ERROR_NO_ASSOCIATION (1155) from starting the file is reported as a
                    // missing reader.
                    if (1155 == e.NativeErrorCode)
                    {
                        throw new PDFReaderException(HelpStrings.NoPDFReaderInstalled);
                    }
                    else
                    {
                        // Any other start failure is rethrown unchanged, keeping its original
                        // stack.
                        throw;
                    }
                }
                


            }
        }

        #endregion
    }
}
