using System;

namespace TorteRa
{
    /// <summary>
    /// Reads the command line that the plug-in helper writes, for example
    /// <c>server clientId=4567 userId=123 farmName="Farm01" reportIncidents=true version=4.3 env=prod</c>.
    /// </summary>
    static class MonitorArguments
    {
        public static IncidentContext ParseContext(string[] args)
        {
            // args[0] is always the server. Unknown keys and items without "=" are ignored.
            var context = new IncidentContext { Server = args[0] };
            for (int i = 1; i < args.Length; i++)
            {
                int separator = args[i].IndexOf('=');
                if (separator <= 0) continue;
                string value = args[i].Substring(separator + 1).Trim('"');
                switch (args[i].Substring(0, separator).ToLowerInvariant())
                {
                    case "clientid": context.ClientId = value; break;
                    case "userid": context.UserId = value; break;
                    case "farmname": context.FarmName = value; break;
                    case "clientpublicip": context.ClientPublicIp = value; break;
                    case "reportincidents": context.ReportIncidents = string.Equals(value, "true", StringComparison.OrdinalIgnoreCase); break;
                    case "version": context.Version = value; break;
                    case "env": if (value.Length > 0) context.Environment = value; break;
                }
            }
            return context;
        }
    }
}
