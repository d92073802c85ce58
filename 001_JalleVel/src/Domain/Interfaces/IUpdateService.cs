/*
 * Checks for and applies updates. In the use case, only a DialogResult of Yes from
 * ShowInstallationPrompt leads to installation.
 */
using System.Windows.Forms;

namespace JalleVel.Domain.Interfaces
{
    public interface IUpdateService
    {
        bool UpdateNeeded();
        bool UpdateAvailable();
        DialogResult ShowInstallationPrompt();
        bool InstallUpdate();
        bool DownloadUpdate(string responseUrl);
    }
}
