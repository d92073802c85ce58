/*
 * Sends a response for a request; the returned LogInInformation drives the next step, and null
 * means no usable reply.
 */
using System.Threading.Tasks;
using JalleVel.Domain.Entities;

namespace JalleVel.Domain.Interfaces
{
    public interface IWebServerService
    {
        Task<LogInInformation> SendMessageAsync(ResponseMessage responseMessage, Request request);
    }
}
