using System.Diagnostics;

namespace AlraLio.Utility.Diagnostics
{
    /// <summary>
    /// Creates processes and their start information.
    /// </summary>
    public interface IProcessFactory
    {
        IProcess Create();

        ProcessStartInfo CreateStartInfo(string fileName);
    }
}
