using System;
using System.Diagnostics;

namespace AlraLio.Utility.Diagnostics
{
    /// <summary>
    /// A process that can be started and that tells when it has exited.
    /// </summary>
    public interface IProcess
    {
        ProcessStartInfo StartInfo { get; set; }

        bool EnableRaisingEvents { get; set; }

        int Id { get; }

        event Action Exited;

        void Start();
    }
}
