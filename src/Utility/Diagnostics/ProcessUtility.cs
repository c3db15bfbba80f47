using Microsoft.VisualBasic;

namespace AlraLio.Utility.Diagnostics
{
    /// <summary>
    /// Helpers for processes that are already running.
    /// </summary>
    public class ProcessUtility
    {
        /// <summary>
        /// Brings the window of the process to the front.
        /// </summary>
        public virtual void SetForegroundWindow(IProcess process)
        {
            Interaction.AppActivate(process.Id);
        }
    }
}
