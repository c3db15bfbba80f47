using System;
using System.Runtime.InteropServices;
using System.Text;

namespace AlraLio.Help
{
    static class FileAssociation
    {
        [Flags]
        public enum AssocF
        {
            Init_NoRemapCLSID = 0x1,
            Init_ByExeName = 0x2,
            /// <summary>
            /// This shares the value 0x2 with Init_ByExeName, so the two flags cannot be told apart
            /// once combined.
            /// </summary>
            Open_ByExeName = 0x2,
            Init_DefaultToStar = 0x4,
            Init_DefaultToFolder = 0x8,
            NoUserSettings = 0x10,
            NoTruncate = 0x20,
            /// <summary>
            /// Verify is the only flag this code passes.
            /// </summary>
            Verify = 0x40,
            RemapRunDll = 0x80,
            NoFixUps = 0x100,
            IgnoreBaseClass = 0x200
        }

        public enum AssocStr
        {
            /// <summary>
            /// These values are passed straight to the native call. Command must stay 1 and the
            /// order must not change.
            /// </summary>
            Command = 1,
            Executable,
            FriendlyDocName,
            FriendlyAppName,
            NoOpen,
            ShellNewValue,
            DDECommand,
            DDEIfExec,
            DDEApplication,
            DDETopic
        }

        [DllImport("Shlwapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern UInt32 AssocQueryString(AssocF flags, AssocStr str, string pszAssoc,
            string pszExtra, [Out] StringBuilder pszOut, [In][Out] ref UInt32 pcchOut);


        /// <summary>
        /// Takes an file extension name and
        /// returns string value of the information requested on the assocStr parameter
        /// </summary>
        /// <param name="assocStr">information that is being requested</param>
        /// <param name="doctype">file extension name</param>
        /// <returns>String value requested</returns>
        public static string FileExtentionInfo(AssocStr assocStr, string doctype)
        {
            uint cchOut = 0;

            // The first call passes no buffer. It only fills cchOut with the size needed for the
            // second call.
            AssocQueryString(AssocF.Verify, assocStr, doctype, null, null, ref cchOut);

            //Allocate memory for the size of the output
            StringBuilder pszOut = new StringBuilder((int)cchOut);

            // Zero means success. Any other result, such as no association for the extension,
            // returns null, which PDFShower treats as no reader installed.
            if (AssocQueryString(AssocF.Verify, assocStr, doctype, null, pszOut, ref cchOut) == 0)
                return pszOut.ToString();
            else
                //return null if error
                return null;
        }

       
    }
}
