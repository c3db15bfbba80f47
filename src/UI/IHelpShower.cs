namespace AlraLio.Help.UI
{
    /// <summary>
    /// Shows a help file to the user.
    /// </summary>
    public interface IHelpShower
    {
        void PopupHelpDialog(string strUrl);
    }
}
