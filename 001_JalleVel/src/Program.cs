/*
 * Builds all services, runs the plugin request with the process arguments, and on any escaping
 * exception prints its message and exits with code 1.
 */
using System;
using System.Threading.Tasks;
using JalleVel.Infrastructure.DependencyInjection;

namespace JalleVel
{
    class Program
    {
        static async Task Main(string[] args)
        {
            try
            {
                var useCase = ServiceContainer.CreateUseCase();
                await useCase.ExecuteAsync(args);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Fatal error: {ex.Message}");
                Environment.Exit(1);
            }
        }
    }
}
