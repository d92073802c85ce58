using JalleVel.Application.UseCases;
using JalleVel.Application.Services;
using JalleVel.Infrastructure.Services;
using JalleVel.Infrastructure.Configuration;

namespace JalleVel.Infrastructure.DependencyInjection
{
    /// <summary>
    /// Service container for dependency injection
    /// </summary>
    public static class ServiceContainer
    {
        /// <summary>
        /// Builds the object graph once per run. One LogService instance is shared, so every
        /// service writes to the same daily file.
        /// </summary>
        public static ProcessPluginRequestUseCase CreateUseCase()
        {
            // Create infrastructure services first
            var logService = new LogService();
            // The proxy settings below may log, so the log file is set before they are read.
            logService.PrepareLog();
            var configurationService = new ConfigurationService();
            // The proxy settings are read once here. A later config change has no effect until the
            // next run.
            var proxySettings = ProxyConfigurationFactory.CreateProxySettings(configurationService, logService);
            var webServerService = new WebServerService(logService, proxySettings);
            var processService = new ProcessService(logService);
            var argumentParserService = new ArgumentParserService(logService);
            
            // Create application services (they depend on infrastructure services)
            var applicationLauncherService = new ApplicationLauncherService(processService, logService);
            var updateService = new UpdateService(logService);

            // Create use case with all dependencies injected
            return new ProcessPluginRequestUseCase(
                webServerService,
                applicationLauncherService,
                updateService,
                logService,
                configurationService,
                argumentParserService);
        }
    }
}
