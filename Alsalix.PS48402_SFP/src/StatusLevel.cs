namespace Alsalix.PS48402_SFP
{
    /// <summary>
    /// Severity of a status bar message.
    /// </summary>
    public enum StatusLevel
    {
        Info,
        Warning,
        Error,
    }

    /// <summary>
    /// Lets a channel control report a message to the main form's status bar.
    /// </summary>
    public delegate void StatusUpdateCallback(string message, StatusLevel level);
}
