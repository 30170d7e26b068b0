namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Decides whether an observed error or warning is raised: each Process method returns true to let the message
    /// through, false to hold it back.
    /// </summary>
    public abstract class MessageArbiter
    {
        protected virtual bool ProcessError(object sender, MessageEventArgs<ErrorData> e) => true;

        protected virtual bool ProcessWarning(object sender, MessageEventArgs<ErrorData> e) => true;
    }
}
