/*
 * Declares a factory that hands out plain and structured loggers.
 */
namespace galveRio.Logging
{    
    public interface ILoggerFactory
    {
        ILog GetLogger();
        IStructuredLog GetStructuredLogger();
    }
}
