/*
 * Reads commands from standard input, one per line, and sends each to a help locator, a PDF shower
 * or a video tutorial launcher, printing results to standard output. The locator is built from the
 * help folder and application name given on the command line. Each line is split at its first
 * space into a command word and a trimmed argument. Failures while showing a PDF or playing a
 * video are printed as messages, and the loop goes on until input ends.
 */
using System;
using AlraLio.Utility.Application;
using AlraLio.Utility.Globalization;

namespace AlraLio.Help.Example
{
    /// <summary>
    /// Does a caller's part: finds help files in a help folder, opens PDF manuals and plays video
    /// tutorials on the commands that it reads from standard input, one a line.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Hands the locator the application name taken from the second command-line argument.
        /// </summary>
        private class ApplicationInformation : IApplicationInformation
        {
            public ApplicationInformation(string applicationName)
            {
                ApplicationName = applicationName;
            }

            public string ApplicationName { get; private set; }
        }

        public static int Main(string[] args)
        {
            // Any argument count other than two prints the usage line and exits with code 2.
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: AlraLio.Help.Example.exe HELP_FOLDER APPLICATION_NAME");
                return 2;
            }
            var locator = new HelpLocator(new ApplicationInformation(args[1]), new TranslatedFileFinder(args[0]));
            var pdfShower = new PDFShower();
            var launcher = new VideoTutorialLauncher();

            string line;
            // ReadLine returns null at end of input, which ends the loop and exits with code 0.
            while ((line = Console.ReadLine()) != null)
            {
                // A count of 2 keeps later spaces in the argument, so "pdf My Manual.pdf" gives
                // "pdf" and "My Manual.pdf". A blank line gives one empty element, which reaches
                // the default case.
                var command = line.Trim().Split(new[] { ' ' }, 2);
                var argument = command.Length > 1 ? command[1].Trim() : "";
                switch (command[0])
                {
                    case "help":
                        Console.WriteLine(locator.GetHelpPath(argument));
                        break;
                    case "page":
                        Console.WriteLine(locator.GetHelpPathWithOutApplicationName(argument));
                        break;
                    case "pdf":
                        var path = locator.GetPDFHelpPath(argument);
                        // The path is printed before showing, so it appears even when showing
                        // throws.
                        Console.WriteLine(path);
                        try
                        {
                            pdfShower.PopupHelpDialog(path);
                        }
                        catch (Exception e)
                        {
                            // Only the message is printed, so one failed command does not stop the
                            // loop.
                            Console.WriteLine(e.Message);
                        }
                        break;
                    case "video":
                        try
                        {
                            // Enum.Parse needs an exact, case-sensitive member name such as
                            // "ESkewAdjustment". An unknown or empty name throws and is printed
                            // below, and the state listing is then skipped.
                            launcher.DisplayTutorialVideo((EVideoHelp)Enum.Parse(typeof(EVideoHelp), argument));
                            foreach (EVideoHelp type in Enum.GetValues(typeof(EVideoHelp)))
                            {
                                Console.WriteLine(type + ": " + launcher.IsVideoTutorialLaunced(type));
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                        break;
                    default:
                        Console.WriteLine("unknown command: " + command[0]);
                        break;
                }
            }
            return 0;
        }
    }
}
