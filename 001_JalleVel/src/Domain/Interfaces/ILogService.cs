/*
 * Event log; PrepareLog and CleanOldLogs run before the first InsertEvent.
 */
namespace JalleVel.Domain.Interfaces
{
    public interface ILogService
    {
        void InsertEvent(string eventDescription);
        void CleanOldLogs();
        void PrepareLog();
    }
}
