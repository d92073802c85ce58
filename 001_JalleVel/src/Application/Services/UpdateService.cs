/*
 * Decides whether the plugin must be updated, fetches the setup program and runs it. The target
 * version comes from GlobalSettings.PluginLatestVersion, which the argument parser fills from the
 * request, and that same value names the setup file, so it must stay unchanged across
 * UpdateNeeded, UpdateAvailable, DownloadUpdate and InstallUpdate or download and install would
 * look at different files. Installation shows a notice, kills the RalnoTia and TorteRa processes,
 * starts the setup, waits two seconds and then kills the current process. Prompts are blocking
 * message boxes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using JalleVel.Domain.Interfaces;

namespace JalleVel.Application.Services
{
    public class UpdateService : IUpdateService
    {
        /// <summary>
        /// Download URL for production environment
        /// </summary>
        private const string PRODUCTION_DOWNLOAD_URL = "https://download.vendor.example/DominioWeb/dominioweb_plugin_setup.exe";

        /// <summary>
        /// Download URL for preproduction/demo environment
        /// </summary>
        private const string PREPRODUCTION_DOWNLOAD_URL = "https://download-demo.vendor.example/DominioWeb/dominioweb_plugin_setup.exe";

        private readonly ILogService _logService;

        public UpdateService(ILogService logService)
        {
            _logService = logService;
        }

        /// <summary>
        /// Returns true only when the server named a version newer than the running one; a
        /// malformed version string makes the Version constructor throw, and that is not caught
        /// here but reaches the caller.
        /// </summary>
        public bool UpdateNeeded()
        {
            // If server version info is not available (older API version), skip update
            if (string.IsNullOrEmpty(Domain.Configuration.GlobalSettings.PluginLatestVersion))
            {
                _logService.InsertEvent("Informação de versão não disponível no request. Prosseguindo normalmente.");
                return false;
            }

            var currentVersion = new Version(Domain.Configuration.GlobalSettings.VERSION);
            var latestVersion = new Version(Domain.Configuration.GlobalSettings.PluginLatestVersion);
            if (currentVersion >= latestVersion)
            {
                _logService.InsertEvent($"Versão atual ({Domain.Configuration.GlobalSettings.VERSION}) está atualizada ou é superior à versão desejada ({Domain.Configuration.GlobalSettings.PluginLatestVersion}).");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The call creates the update folder as a side effect, and a file left by an earlier
        /// download of the same version counts as available.
        /// </summary>
        public bool UpdateAvailable()
        {
            return File.Exists(GetUpdateExecutablePath());
        }

        /// <summary>
        /// Gets the full path for the update executable file.
        /// </summary>
        /// <returns>The full path of the update executable.</returns>
        private string GetUpdateExecutablePath()
        {
            var template = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Fenralin Web Plugin\\JalreDex", "update");
            if (!Directory.Exists(template))
                Directory.CreateDirectory(template);

            // Adds version suffix if version information is available
            var versionSuffix = Version.TryParse(Domain.Configuration.GlobalSettings.PluginLatestVersion, out var latestVersion)
                ? "_" + latestVersion.ToString()
                : "";

            return Path.Combine(template, $"dominioweb_plugin_setup{versionSuffix}.exe");
        }

        /// <summary>
        /// Gets the appropriate download URL based on the environment.
        /// </summary>
        /// <returns>Download URL for the appropriate environment.</returns>
        private static string GetDownloadUrl(string responseUrl)
        {
            // Every URL for which IsProduction is false, including one it does not know, gets the
            // demo download; only a production result gets the production URL.
            if (!Domain.Configuration.EnvironmentResolver.IsProduction(responseUrl))
            {
                return PREPRODUCTION_DOWNLOAD_URL;
            }

            return PRODUCTION_DOWNLOAD_URL;
        }

        public bool DownloadUpdate(string responseUrl)
        {
            try
            {
                var downloadUrl = GetDownloadUrl(responseUrl);
                var savePath = GetUpdateExecutablePath();
                _logService.InsertEvent($"Iniciando download da versão {Domain.Configuration.GlobalSettings.PluginLatestVersion} de {downloadUrl} para {savePath}");

                using (var webClient = new WebClient())
                {
                    // DownloadFile writes straight to the final path and replaces a file of that
                    // name; any failure is logged with its message only and turns into false.
                    webClient.DownloadFile(downloadUrl, savePath);
                }

                _logService.InsertEvent("Download concluído com sucesso para " + savePath);
                return true;
            }
            catch (Exception ex)
            {
                _logService.InsertEvent("Erro no download: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns Yes or No from a modal box in which Yes is the default button.
        /// </summary>
        public DialogResult ShowInstallationPrompt()
        {
            // Under Mono a MessageBox is a managed form that would install the Windows Forms
            // synchronization context, and the awaits after the prompt would then wait for a
            // message loop that never runs.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            return MessageBox.Show("A nova versão do Plugin do Fenralin Web está pronta para ser instalada. Recomendamos realizar a instalação agora para aproveitar as últimas melhorias e correções do aplicativo.",
                "Aviso",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);
        }

        private void ShowRestartMessage()
        {
            MessageBox.Show("Após o final da instalação faça o login novamente no Fenralin Web para acessar a nova versão do Plugin.",
                "Aviso",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        public bool InstallUpdate()
        {
            try
            {
                // The notice is modal, so nothing below runs until the user presses OK.
                ShowRestartMessage();
                
                // Terminate applications that might use files that need to be updated
                TerminateRunningApplications();
                
                var setupPath = GetUpdateExecutablePath();

                if (Domain.Configuration.GlobalSettings.LogEvents)
                {
                    _logService.InsertEvent("Iniciando instalação da atualização: " + setupPath);
                }

                // Start the update process
                var process = Process.Start(setupPath);
                if (process != null)
                {
                    if (Domain.Configuration.GlobalSettings.LogEvents)
                    {
                        _logService.InsertEvent("Instalador iniciado com sucesso. Encerrando o plugin atual para permitir a atualização.");
                    }
                    // Wait for installer to start completely
                    System.Threading.Thread.Sleep(2000);
                    // The installer will terminate this process automatically (with CloseApplications=yes)
                    // But we force exit as backup to ensure clean termination
                    var currentProcess = Process.GetCurrentProcess();
                    if (Domain.Configuration.GlobalSettings.LogEvents)
                    {
                        _logService.InsertEvent($"Encerrando processo atual (PID: {currentProcess.Id}) para permitir a atualização.");
                    }
                    // Kill ends this process at once, so the true below is not normally seen by a
                    // caller and no later code of this run executes.
                    currentProcess.Kill();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                _logService.InsertEvent("Erro na instalação: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Terminates all running instances of TorteRa and RalnoTia 
        /// to allow the update to modify their files.
        /// </summary>
        private void TerminateRunningApplications()
        {
            try
            {
                if (Domain.Configuration.GlobalSettings.LogEvents)
                {
                    _logService.InsertEvent("Verificando e encerrando aplicações em execução antes da atualização...");
                }

                // Terminate TorteRa
                var monitorProcesses = Process.GetProcessesByName("TorteRa");
                if (monitorProcesses.Length > 0)
                {
                    if (Domain.Configuration.GlobalSettings.LogEvents)
                    {
                        _logService.InsertEvent($"Encerrando {monitorProcesses.Length} processo(s) do TorteRa...");
                    }
                    
                    foreach (var process in monitorProcesses)
                    {
                        try
                        {
                            process.Kill();
                            process.WaitForExit(5000); // Wait up to 5 seconds
                            if (Domain.Configuration.GlobalSettings.LogEvents)
                            {
                                _logService.InsertEvent("TorteRa encerrado com sucesso.");
                            }
                        }
                        catch (Exception exProcess)
                        {
                            _logService.InsertEvent("Erro ao encerrar TorteRa: " + exProcess.Message);
                        }
                    }
                }

                // Terminate RalnoTia
                var keepAliveProcesses = Process.GetProcessesByName("RalnoTia");
                if (keepAliveProcesses.Length > 0)
                {
                    if (Domain.Configuration.GlobalSettings.LogEvents)
                    {
                        _logService.InsertEvent($"Encerrando {keepAliveProcesses.Length} processo(s) do RalnoTia...");
                    }
                    
                    foreach (var process in keepAliveProcesses)
                    {
                        try
                        {
                            process.Kill();
                            process.WaitForExit(5000); // Wait up to 5 seconds
                            if (Domain.Configuration.GlobalSettings.LogEvents)
                            {
                                _logService.InsertEvent("RalnoTia encerrado com sucesso.");
                            }
                        }
                        catch (Exception exProcess)
                        {
                            // Log error but continue
                            _logService.InsertEvent("Erro ao encerrar RalnoTia: " + exProcess.Message);
                        }
                    }
                }

                if (Domain.Configuration.GlobalSettings.LogEvents)
                {
                    _logService.InsertEvent("Verificação de aplicações em execução concluída.");
                }
            }
            catch (Exception ex)
            {
                // Non-critical error - log but continue with installation
                _logService.InsertEvent("Erro ao verificar/encerrar aplicações em execução: " + ex.Message);
            }
        }
    }
}
