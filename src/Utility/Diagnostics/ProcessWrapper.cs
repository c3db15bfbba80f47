/*
 * Forwards start information, the event flag, the id and Start to one owned Process. It re-raises
 * that process's Exited event as a parameterless event. Process raises Exited only if
 * EnableRaisingEvents is true.
 */
using System;
using System.Diagnostics;

namespace AlraLio.Utility.Diagnostics
{
    /// <summary>
    /// An <see cref="IProcess"/> over a <see cref="Process"/>.
    /// </summary>
    public class ProcessWrapper : IProcess
    {
        private readonly Process m_process = new Process();

        public ProcessWrapper()
        {
            m_process.Exited += (sender, e) =>
            {
                // Copying to a local keeps an unsubscribe between the null check and the call from
                // invoking null.
                var exited = Exited;
                if (exited != null)
                {
                    exited();
                }
            };
        }

        public event Action Exited;

        public ProcessStartInfo StartInfo
        {
            get { return m_process.StartInfo; }
            set { m_process.StartInfo = value; }
        }

        public bool EnableRaisingEvents
        {
            get { return m_process.EnableRaisingEvents; }
            set { m_process.EnableRaisingEvents = value; }
        }

        public int Id
        {
            // Process.Id throws when no process has been started.
            get { return m_process.Id; }
        }

        public void Start()
        {
            m_process.Start();
        }
    }
}
