namespace AlraLio.Utility.Application
{
    /// <summary>
    /// Information about the running application, handed in by the library's caller.
    /// </summary>
    public interface IApplicationInformation
    {
        string ApplicationName { get; }
    }
}
