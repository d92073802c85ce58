/*
 * Starts an external process from an application name and a command line.
 */
namespace JalleVel.Domain.Interfaces
{
    public interface IProcessService
    {
        bool StartProcess(string applicationName, string commandLine);
        string GetGoGlobalClient();
    }
}
