namespace Epic.Release.Diagnostics
{
    public interface ILogger
    {
        void WriteError(string error);

        void WriteWarning(string warning);

        void WriteMessage(string message);
    }
}
