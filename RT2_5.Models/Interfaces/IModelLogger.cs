namespace RT2_5.Models.Interfaces
{
    /// <summary>The logging the models use; EntityServices' ILoggingService extends it.</summary>
    public interface IModelLogger
    {
        /// <summary>Writes a trace line at the given logging level.</summary>
        void LogTrace(string message, string loggingLevel);
    }
}
