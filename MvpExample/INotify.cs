namespace MvpExample
{
    /// <summary>
    /// This very important interface is for allowing a publish-subscribe
    /// notification to occur.
    /// </summary>
    public interface INotify
    {
        /// <summary>
        /// The notification message.
        /// </summary>
        /// <param name="notification">a text message containing the content
        /// of the message sent to the receipient.</param>
        void Notify(string notification);
    }
}
