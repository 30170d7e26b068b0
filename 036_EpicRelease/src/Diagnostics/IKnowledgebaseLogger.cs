namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// A logger whose entries carry a numeric id (an event id, a knowledge base number).
    /// </summary>
    public interface IKnowledgebaseLogger : ILogger
    {
        void WriteError(string error, int id);

        void WriteWarning(string warning, int id);

        void WriteMessage(string message, int id);
    }
}
