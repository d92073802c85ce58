/*
 * Turns the single command-line argument into a Request: the text after the first equals sign is
 * Base64, decoded as UTF-8 JSON and deserialized, and the request's version fields are copied into
 * GlobalSettings, where the update service reads them. Failures are logged together with the full
 * command line and rethrown.
 */
using System;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using JalleVel.Domain.Entities;
using JalleVel.Domain.Interfaces;

namespace JalleVel.Infrastructure.Services
{
    public class ArgumentParserService : IArgumentParserService
    {
        private readonly ILogService _logService;

        public ArgumentParserService(ILogService logService)
        {
            _logService = logService;
        }

        public Request ParseArguments(string commandLine)
        {
            try
            {
                // Cutting at the first equals sign keeps Base64 padding intact: for key=AAAA== the
                // value is AAAA==; with no equals sign IndexOf gives -1 and the whole string is
                // used.
                var rawRequest = commandLine.Substring(commandLine.IndexOf("=") + 1);
                var request = JsonConvert.DeserializeObject<Request>(Encoding.UTF8.GetString(Convert.FromBase64String(rawRequest)));
                // A JSON body of null yields a null request, so this line throws, and the catch
                // logs the exception and rethrows it.
                Domain.Configuration.GlobalSettings.UpdatePluginVersionInfo(request.PluginLatestVersion, request.PluginUpdateDeadline);

                if (Domain.Configuration.GlobalSettings.Testing || Domain.Configuration.GlobalSettings.LogEvents)
                {
                    _logService.InsertEvent("Received parameters:");
                    foreach (PropertyInfo pInfo in request.GetType().GetProperties())
                    {
                        try
                        {
                            string propertyValue = pInfo.GetValue(request)?.ToString() ?? "null";
                            string log = pInfo.Name + ": " + propertyValue;
                            _logService.InsertEvent(log);
                        }
                        catch (Exception ex)
                        {
                            _logService.InsertEvent(pInfo.Name + ": [Erro ao obter valor: " + ex.Message + "]");
                        }
                    }
                }

                return request;
            }
            catch (Exception ex)
            {
                _logService.InsertEvent("PrepareArguments - Generic exception");
                _logService.InsertEvent("CommandLine: " + commandLine);
                _logService.InsertEvent(ex.Message);
                _logService.InsertEvent(ex.StackTrace);
                throw;
            }
        }
    }
}
