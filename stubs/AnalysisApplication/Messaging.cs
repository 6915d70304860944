// Stand-in for the host application's messaging (ZalnoVex.AnalysisApplication.Messaging), which can't be had.
namespace ZalnoVex.AnalysisApplication.Messaging
{
    /// <summary>
    /// Types of messages.
    /// </summary>
    public enum MessageType
    {
        Undefined,
        Warning,
        Error
    }

    /// <summary>
    /// The translation of a module's message ids.
    /// </summary>
    public interface IMessageUtils
    {
        /// <summary>
        /// Gets the translation of a message id.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        /// <param name="type">The message type.</param>
        /// <returns>The translated text.</returns>
        string GetTranslatedMessage(string messageId, out MessageType type);
    }
}
