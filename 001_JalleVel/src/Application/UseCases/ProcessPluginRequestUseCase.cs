/*
 * Runs one plugin invocation from start to finish. It loads settings, prepares logging and parses
 * the first command-line argument into a Request held in _preparedRequest. It then either runs the
 * update flow or processes the message. Processing sends a GetVersion response to the web server,
 * reads the LogInInformation that comes back, and answers with a further message:
 * StartApplication, Exit or Error. _preparedRequest is the shared state, and every later step
 * reads it, so Initialize must succeed first. ExecuteAsync returns false only when initialization
 * fails.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalleVel.Domain.Entities;
using JalleVel.Domain.Interfaces;
using JalleVel.Domain.Configuration;

namespace JalleVel.Application.UseCases
{
    public class ProcessPluginRequestUseCase
    {
        private readonly IWebServerService _webServerService;
        private readonly IApplicationLauncherService _applicationLauncherService;
        private readonly IUpdateService _updateService;
        private readonly ILogService _logService;
        private readonly IConfigurationService _configurationService;
        private readonly IArgumentParserService _argumentParserService;

        /// <summary>
        /// Stays null when parsing fails or returns null, but then Initialize returns false and no
        /// later step runs, so HandleUpdateFlow can dereference it safely.
        /// </summary>
        private Request _preparedRequest;

        public ProcessPluginRequestUseCase(
            IWebServerService webServerService,
            IApplicationLauncherService applicationLauncherService,
            IUpdateService updateService,
            ILogService logService,
            IConfigurationService configurationService,
            IArgumentParserService argumentParserService)
        {
            _webServerService = webServerService;
            _applicationLauncherService = applicationLauncherService;
            _updateService = updateService;
            _logService = logService;
            _configurationService = configurationService;
            _argumentParserService = argumentParserService;
        }

        public async Task<bool> ExecuteAsync(string[] args)
        {
            // Initialize must come first because it sets GlobalSettings.LogEvents, which the
            // logging check below reads.
            if (!Initialize(args))
            {
                return false;
            }

            if (_updateService.UpdateNeeded())
            {
                await HandleUpdateFlow();
            }
            else
            {
                await ProcessMessageAsync();
            }

            if (GlobalSettings.Testing || GlobalSettings.LogEvents)
            {
                _logService.InsertEvent("Program Closed.");
            }

            return true;
        }

        /// <summary>
        /// There are four outcomes. If an update is available, the user answers Yes and
        /// installation succeeds, the message is not processed. If installation fails or the user
        /// declines, the message is processed instead. If no update is available yet, the message
        /// is processed and then the update is downloaded.
        /// </summary>
        private async Task HandleUpdateFlow()
        {
            if (_updateService.UpdateAvailable())
            {
                if (_updateService.ShowInstallationPrompt() == DialogResult.Yes)
                {
                    _logService.InsertEvent("Usuário optou por instalar a atualização agora.");
                    if (!_updateService.InstallUpdate())
                    {
                        _logService.InsertEvent("Falha na instalação da atualização.");
                        await ProcessMessageAsync();
                    }
                }
                else
                {
                    await ProcessMessageAsync();
                }
            }
            else
            {
                await ProcessMessageAsync();
                // The download starts only after the server has been answered, and it uses the
                // request's ResponseURL.
                _updateService.DownloadUpdate(_preparedRequest.ResponseURL);
            }
        }

        /// <summary>
        /// GlobalSettings.Initialize and PrepareLog run before any InsertEvent call. The
        /// missing-arguments event is logged whether or not LogEvents is set. Only args[0] is used.
        /// </summary>
        private bool Initialize(string[] args)
        {
            GlobalSettings.Initialize(_configurationService);
            _logService.PrepareLog();
            _logService.CleanOldLogs();

            if (GlobalSettings.Testing || GlobalSettings.LogEvents)
            {
                _logService.InsertEvent("Program Started.");
            }

            if (args.Length == 0)
            {
                _logService.InsertEvent("Exiting: missing arguments.");
                return false;
            }

            return PrepareArguments(args[0]);
        }

        /// <summary>
        /// Returns true only when the parser returns a non-null Request. Any exception is logged
        /// with the raw command line, its message and its stack trace, and false is returned.
        /// </summary>
        private bool PrepareArguments(string commandLine)
        {
            try
            {
                _preparedRequest = _argumentParserService.ParseArguments(commandLine);
                return _preparedRequest != null;
            }
            catch (Exception ae)
            {
                _logService.InsertEvent("PrepareArguments - Generic exception");
                _logService.InsertEvent("CommandLine: " + commandLine);
                _logService.InsertEvent(ae.Message);
                _logService.InsertEvent(ae.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Only a GetVersion request is accepted; any other incoming action gets an Error response
        /// saying "Invalid action." The server's reply to the GetVersion response decides what
        /// happens next, and a null reply leads to the "Error getting response from server."
        /// message.
        /// </summary>
        private async Task ProcessMessageAsync()
        {
            if (_preparedRequest == null)
            {
                _logService.InsertEvent("No request prepared. Cannot process message.");
                return;
            }

            if (_preparedRequest.Action == PluginAction.GetVersion)
            {
                var responseMessage = CreateResponseMessage(_preparedRequest, PluginAction.GetVersion, "");
                var logInfo = await _webServerService.SendMessageAsync(responseMessage, _preparedRequest);

                if (GlobalSettings.LogEvents && logInfo != null)
                {
                    _logService.InsertEvent("LogInInformation: " + logInfo.Action);
                    _logService.InsertEvent("LogInInformation: " + logInfo.InstanceHost);
                    _logService.InsertEvent("LogInInformation: " + logInfo.Username);
                }

                // When Testing is on, the server's reply is replaced by a new object forced to
                // StartApplication with empty host and credentials.
                if (GlobalSettings.Testing)
                {
                    logInfo = new LogInInformation();
                }

                if (logInfo != null)
                {
                    if (GlobalSettings.Testing)
                    {
                        logInfo.Action = PluginAction.StartApplication;
                    }

                    // StartApplication launches the applications and Exit is echoed back. Any
                    // other returned action, including GetVersion or Error, is answered with
                    // "Invalid action."
                    switch (logInfo.Action)
                    {
                        case PluginAction.StartApplication:
                            if (GlobalSettings.Testing)
                            {
                                logInfo.InstanceHost = "";
                                logInfo.Username = "";
                                logInfo.Password = "";
                            }

                            if (_applicationLauncherService.StartApplications(logInfo, EnvironmentResolver.Resolve(_preparedRequest.ResponseURL)))
                            {
                                var successRequest = CreateResponseMessage(_preparedRequest, PluginAction.StartApplication, "");
                                await _webServerService.SendMessageAsync(successRequest, _preparedRequest);
                            }
                            else
                            {
                                var errorMessageRequest = CreateResponseMessage(
                                    _preparedRequest, PluginAction.Error,
                                    "Não foi possível iniciar a aplicação. Certifique-se que o plugin esteja instalado corretamente em sua máquina. " +
                                    "Para maiores informações sobre como reinstalar o plugin, você deve acessar nossa central de soluções ou " +
                                    "entrar em contato com suporte."
                                );
                                await _webServerService.SendMessageAsync(errorMessageRequest, _preparedRequest);
                            }
                            break;
                        case PluginAction.Exit:
                            var exitRequest = CreateResponseMessage(_preparedRequest, PluginAction.Exit, "");
                            await _webServerService.SendMessageAsync(exitRequest, _preparedRequest);
                            break;
                        default:
                            var invalidActionRequest = CreateResponseMessage(_preparedRequest, PluginAction.Error, "Invalid action.");
                            await _webServerService.SendMessageAsync(invalidActionRequest, _preparedRequest);
                            break;
                    }
                }
                else
                {
                    var errorResponse = CreateResponseMessage(_preparedRequest, PluginAction.Error, "Error getting response from server.");
                    await _webServerService.SendMessageAsync(errorResponse, _preparedRequest);
                }
            }
            else
            {
                var invalidActionRequest = CreateResponseMessage(_preparedRequest, PluginAction.Error, "Invalid action.");
                await _webServerService.SendMessageAsync(invalidActionRequest, _preparedRequest);
            }
        }

        /// <summary>
        /// Copies RequestID so each reply matches the request it answers. It stamps the plugin
        /// version, "Windows", the OS version and the runtime version. Callers pass an empty
        /// errorMessage unless the action is Error.
        /// </summary>
        private ResponseMessage CreateResponseMessage(Request request, PluginAction action, string errorMessage)
        {
            return new ResponseMessage
            {
                RequestID = request.RequestID,
                Action = action,
                Version = GlobalSettings.VERSION,
                ErrorMessage = errorMessage,
                SystemName = "Windows",
                SystemVersion = Environment.OSVersion.ToString(),
                DotNetVersion = Environment.Version.ToString()
            };
        }
    }
}
