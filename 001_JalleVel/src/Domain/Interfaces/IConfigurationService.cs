/*
 * Reads and writes named string settings; GlobalSettings reads "logEvents" through it.
 */
namespace JalleVel.Domain.Interfaces
{
    public interface IConfigurationService
    {
        string GetConfiguration(string property);
        void SetConfiguration(string property, string setting);
        void CreateConfiguration(string property);
    }
}
