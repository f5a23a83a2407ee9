
namespace Blank
{
    /// <summary>
    /// A command that the shell runs by its name.
    /// </summary>
    internal abstract class Command
    {
        internal abstract string Execute(string[] args);

        internal abstract string DisplayHelp();
    }
}
