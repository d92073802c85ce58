/*
 * Starts the local applications for a login. StartApplications receives the environment label, and
 * the use case treats true as success.
 */
using JalleVel.Domain.Entities;

namespace JalleVel.Domain.Interfaces
{
    public interface IApplicationLauncherService
    {
        bool StartApplications(LogInInformation logInInformation, string environment);
        bool StartGraphOn(LogInInformation logInInformation);
        bool StartKeepAlive();
        bool StartInternetMonitor(LogInInformation logInInformation, string environment);
    }
}
