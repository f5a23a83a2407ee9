using System;
using Microsoft.LightSwitch;
using Microsoft.LightSwitch.Threading;
using Microsoft.LightSwitch.Details;
using Microsoft.LightSwitch.Runtime.Shell.ViewModels.Commands;

namespace Blank
{
    internal class LinkCommand : Command
    {
        IShellCommand command;

        internal LinkCommand(IShellCommand shellCommand)
        {
            command = shellCommand;
        }

        internal override string Execute(string[] args)
        {
            string cmdResult = String.Empty; 
            
            // The shell command's executable object is cast directly, so a non-IBusinessCommand
            // throws here.
            IBusinessCommand businessCommand = (IBusinessCommand)command.ExecutableObject;
            IDispatcherObject dispatcher = businessCommand as IDispatcherObject;
            // CanExecute and Execute run later on the command's own dispatcher. This method
            // returns without waiting for them.
            dispatcher.Dispatcher.BeginInvoke(() => {
                if (businessCommand.CanExecute)
                {
                    businessCommand.Execute();
                }
                else
                {
                    cmdResult = "Unable to execute link.";
                }
            });
            return cmdResult;
        }

        internal override string DisplayHelp()
        {
            return command.Description;
        }
    }
}
