/*
 * Lets a shell command run as a text command. Execute hands the command's CanExecute check and
 * Execute call to the command's own dispatcher and blocks until that work finishes. It returns an
 * empty string when the command ran, or a message when it could not run. DisplayHelp returns the
 * shell command's description.
 */
using System;
using System.Threading;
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
            
            IBusinessCommand businessCommand = (IBusinessCommand)command.ExecutableObject;
            IDispatcherObject dispatcher = businessCommand as IDispatcherObject;
            // CanExecute and Execute run on the command's own dispatcher. This method waits for
            // them, so it returns their result.
            ManualResetEventSlim done = new ManualResetEventSlim();
            dispatcher.Dispatcher.BeginInvoke(() => {
                if (businessCommand.CanExecute)
                {
                    businessCommand.Execute();
                }
                else
                {
                    cmdResult = "Unable to execute link.";
                }
                done.Set();
            });
            // Blocks the calling thread until the dispatched delegate sets the event, so cmdResult
            // is read only after the delegate has written it.
            done.Wait();
            return cmdResult;
        }

        internal override string DisplayHelp()
        {
            return command.Description;
        }
    }
}
