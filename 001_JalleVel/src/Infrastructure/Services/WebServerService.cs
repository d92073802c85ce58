/*
 * Posts the response message as JSON to the server named in the request and reads back the login
 * data. The target host must be in a fixed list, the URL is rebuilt as https, the proxy from
 * ProxySettings is used when enabled, and any failure inside the try block is logged and turned
 * into null.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using JalleVel.Domain.Configuration;
using JalleVel.Domain.Entities;
using JalleVel.Domain.Interfaces;
using JalleVel.Infrastructure.Configuration;

namespace JalleVel.Infrastructure.Services
{
    public class WebServerService : IWebServerService
    {
        private readonly ILogService _logService;
        private readonly ProxySettings _proxySettings;

        // ResponseUrl - allowed addresses
        private const string URI_DOMINIO_WEB_DEMO = "www-demo.portal.example";
        private const string URI_DOMINIO_WEB_QED = "www-qed.portal.example";
        private const string URI_DOMINIO_WEB = "www.portal.example";
        private const string URI_DOMINIO_WEB_DR = "www-dr.portal.example";
        private const string URI_LOCAL_TESTING = "httpbin.org";
        private const string URI_DOMINIOWEB_LOCAL_TEST = "portal-local.example";

        public WebServerService(ILogService logService, ProxySettings proxySettings)
        {
            _logService = logService;
            _proxySettings = proxySettings;
        }

        public async Task<LogInInformation> SendMessageAsync(ResponseMessage responseMessage, Request request)
        {
            WebProxy proxy = null;
            // This makes TLS 1.2 the only protocol for every connection in the application domain,
            // not just this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            if (_proxySettings.EnableProxy)
            {
                proxy = new WebProxy(_proxySettings.ProxyAddress, _proxySettings.ProxyPort);
                proxy.BypassProxyOnLocal = false;
                // With no user name the proxy gets the logged-in Windows user's default
                // credentials; otherwise it gets the configured user and password.
                if (string.IsNullOrEmpty(_proxySettings.ProxyUser))
                {
                    proxy.UseDefaultCredentials = true;
                }
                else
                {
                    proxy.Credentials = new NetworkCredential(_proxySettings.ProxyUser, _proxySettings.ProxyPassword);
                }
            }

            var handler = new HttpClientHandler
            {
                AllowAutoRedirect = true
            };
            
            if (_proxySettings.EnableProxy)
            {
                handler.Proxy = proxy;
            }

            var client = new HttpClient(handler);
            // ResponseTimeout is read as seconds; zero or a negative value makes the HttpClient
            // setter throw, and since this is before the try block that exception reaches the
            // caller instead of becoming null.
            client.Timeout = TimeSpan.FromSeconds(request.ResponseTimeout);

            var json = JsonConvert.SerializeObject(responseMessage);

            try
            {
                var postBody = new StringContent(json, Encoding.UTF8, "application/json");

                var uri = new Uri(request.ResponseURL);
                HttpResponseMessage serverResponse;

                // Validate URI before making the request
                string[] allowedUriArray = { URI_DOMINIO_WEB_DEMO, URI_DOMINIO_WEB_QED, URI_DOMINIO_WEB, URI_DOMINIO_WEB_DR, URI_LOCAL_TESTING, URI_DOMINIOWEB_LOCAL_TEST };
                if (allowedUriArray.Contains(uri.Host))
                {
                    string uriAllowedHttps = @"https://" + uri.Host + uri.AbsolutePath;
                    serverResponse = await client.PostAsync(uriAllowedHttps, postBody);
                }
                else
                {
                    throw new ArgumentException("URI not allowed: " + request.ResponseURL, nameof(request.ResponseURL));
                }
                if (serverResponse == null)
                {
                    throw new InvalidOperationException("Server response is null.");
                }

                var message = await serverResponse.Content.ReadAsStringAsync();
                // The body is deserialized whatever the status code, so an error page that is not
                // JSON throws here and the generic catch returns null.
                var logInInformation = JsonConvert.DeserializeObject<LogInInformation>(message);

                if (GlobalSettings.Testing || GlobalSettings.LogEvents)
                {
                    _logService.InsertEvent("JSON sent: " + json);
                    _logService.InsertEvent("Server response: " + serverResponse.StatusCode.ToString());
                    _logService.InsertEvent("Response content: " + message);
                }

                // The content of a non-OK answer, or of any answer from the httpbin test URL, is
                // logged even when logging is off.
                if (serverResponse.StatusCode != HttpStatusCode.OK || request.ResponseURL == "https://httpbin.org/post")
                {
                    _logService.InsertEvent("Response content: " + message);
                }

                return logInInformation;
            }
            catch (HttpRequestException ex)
            {
                _logService.InsertEvent("SendMessageToWebServerAsync - HttpRequestException");
                _logService.InsertEvent("Json sent: " + json);
                _logService.InsertEvent(ex.Message);
                _logService.InsertEvent(ex.StackTrace);
                if (ex.InnerException != null)
                {
                    _logService.InsertEvent(ex.InnerException.Message);
                }
                // Network failures return null rather than throwing, so a caller must handle a
                // missing login result.
                return null;
            }
            catch (Exception ex)
            {
                _logService.InsertEvent("SendMessageToWebServerAsync - Generic Exception");
                _logService.InsertEvent("Json sent: " + json);
                _logService.InsertEvent(ex.Message);
                _logService.InsertEvent(ex.StackTrace);
                return null;
            }
            finally
            {
                // Disposing the client also disposes the handler passed to it, so each call builds
                // and drops its own handler and proxy setup.
                client.Dispose();
            }
        }
    }
}
