/*
 * Parses the command-line argument; a null result or an exception fails initialization.
 */
using JalleVel.Domain.Entities;

namespace JalleVel.Domain.Interfaces
{
    public interface IArgumentParserService
    {
        Request ParseArguments(string commandLine);
    }
}
