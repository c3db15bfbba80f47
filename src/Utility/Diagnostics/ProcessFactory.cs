/*
 * Gives new ProcessWrapper instances over operating system processes, and start information that
 * sets only the file to run.
 */
using System.Diagnostics;

namespace AlraLio.Utility.Diagnostics
{
    /// <summary>
    /// Creates real operating system processes.
    /// </summary>
    public class ProcessFactory : IProcessFactory
    {
        public IProcess Create()
        {
            return new ProcessWrapper();
        }

        public ProcessStartInfo CreateStartInfo(string fileName)
        {
            return new ProcessStartInfo(fileName);
        }
    }
}
