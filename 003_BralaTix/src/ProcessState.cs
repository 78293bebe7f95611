namespace BralaTix
{
    /// <summary>
    /// Stages of a connection. Error is separate from the orderly closing stages.
    /// </summary>
    public enum ProcessState
    {
        Inactive,
        Starting,
        XmppConnecting,
        XmppConnected,
        PipeConnecting,
        PipeConnected,
        PipeClosed,
        XmppClosed,
        Closing,
        Closed,
        Error
    }
}
