/*
 * Maps a response URL to an environment label by its host. Resolve parses the URL as absolute,
 * lowercases the host and compares it with fixed host names. IsProduction builds on Resolve and
 * counts both the main host and the DR host as production.
 */
using System;

namespace JalleVel.Domain.Configuration
{
    public static class EnvironmentResolver
    {
        private const string URI_DOMINIO_WEB = "www.portal.example";
        private const string URI_DOMINIO_WEB_DR = "www-dr.portal.example";
        private const string URI_DOMINIO_WEB_QED = "www-qed.portal.example";
        private const string URI_DOMINIO_WEB_DEMO = "www-demo.portal.example";
        private const string URI_LOCAL_TESTING = "httpbin.org";
        private const string URI_DOMINIOWEB_LOCAL_TEST = "portal-local.example";

        private const string ENV_PROD = "prod";
        private const string ENV_PROD_DR = "prod-dr";
        private const string ENV_QED = "qed";
        private const string ENV_DEMO = "demo";
        private const string ENV_LOCAL = "local";
        private const string ENV_UNKNOWN = "unknown";

        public static bool IsProduction(string responseUrl)
        {
            var env = Resolve(responseUrl);
            return env == ENV_PROD || env == ENV_PROD_DR;
        }

        public static string Resolve(string responseUrl)
        {
            // A null, relative or malformed URL yields "unknown".
            if (!Uri.TryCreate(responseUrl, UriKind.Absolute, out Uri uri))
            {
                return ENV_UNKNOWN;
            }

            switch (uri.Host.ToLowerInvariant())
            {
                case URI_DOMINIO_WEB:
                    return ENV_PROD;
                case URI_DOMINIO_WEB_DR:
                    return ENV_PROD_DR;
                case URI_DOMINIO_WEB_QED:
                    return ENV_QED;
                case URI_DOMINIO_WEB_DEMO:
                    return ENV_DEMO;
                case URI_LOCAL_TESTING:
                case URI_DOMINIOWEB_LOCAL_TEST:
                    return ENV_LOCAL;
                default:
                    return ENV_UNKNOWN;
            }
        }
    }
}
