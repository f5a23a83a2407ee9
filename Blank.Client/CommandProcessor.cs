using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.LightSwitch.Client.Internal;
using Microsoft.LightSwitch.Runtime.Shell.ViewModels.Commands;

namespace Blank
{
    /// <summary>
    /// Runs the lines typed into MyShellView: "list" lists the links, each of the host's shell
    /// commands runs under its DisplayName, and "help NAME" answers that command's help.
    /// </summary>
    internal class CommandProcessor
    {
        Dictionary<string, Command> commands = new Dictionary<string, Command>();

        internal CommandProcessor()
        {
            commands["list"] = new ListLinksCommand();
            foreach (IShellCommand shellCommand in ServiceProxy.CommandsViewModel.ShellCommands)
            {
                commands[shellCommand.DisplayName] = new LinkCommand(shellCommand);
            }
        }

        internal string Execute(string line)
        {
            string[] args = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            bool isHelp = args.FirstOrDefault() == "help";
            string name = args.ElementAtOrDefault(isHelp ? 1 : 0);

            Command command;
            if (name == null || !commands.TryGetValue(name, out command))
            {
                return String.Format("Unknown command \"{0}\".", name);
            }
            return isHelp ? command.DisplayHelp() : command.Execute(args);
        }
    }
}
