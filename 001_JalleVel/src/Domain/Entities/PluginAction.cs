/*
 * Action codes exchanged with the web server; Error is -1.
 */
namespace JalleVel.Domain.Entities
{
    public enum PluginAction
    {
        GetVersion = 1,
        StartApplication = 2,
        Exit = 100,
        Error = -1
    }
}
