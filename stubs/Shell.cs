// Stand-in for the host's shell, which can't be had here: the shell contract, the view models
// that the host hands to a shell through ServiceProxy, and plain objects that hold what a
// caller puts in.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Microsoft.LightSwitch.Runtime.Shell.ViewModels.Commands;
using Microsoft.LightSwitch.Runtime.Shell.ViewModels.Navigation;
using Microsoft.LightSwitch.Threading;

namespace Microsoft.LightSwitch
{
    public interface IBusinessCommand
    {
        bool CanExecute { get; }

        void Execute();
    }

    public class BusinessCommand : IBusinessCommand, IDispatcherObject
    {
        Action execute;

        public BusinessCommand(bool canExecute, Action execute)
        {
            CanExecute = canExecute;
            this.execute = execute;
            Dispatcher = new Dispatcher();
        }

        public bool CanExecute { get; }

        public IDispatcher Dispatcher { get; }

        public void Execute()
        {
            execute();
        }
    }
}

namespace Microsoft.LightSwitch.Runtime
{
    public interface IShell
    {
        string Name { get; }

        Uri ShellUri { get; }
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ShellAttribute : Attribute
    {
        public ShellAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace Microsoft.LightSwitch.Runtime.Shell.ViewModels.Commands
{
    public interface IShellCommand
    {
        string DisplayName { get; }

        string Description { get; }

        object ExecutableObject { get; }
    }

    public class ShellCommand : IShellCommand
    {
        public ShellCommand(string displayName, string description, object executableObject)
        {
            DisplayName = displayName;
            Description = description;
            ExecutableObject = executableObject;
        }

        public string DisplayName { get; }

        public string Description { get; }

        public object ExecutableObject { get; }
    }

    public class CommandsViewModel
    {
        public CommandsViewModel(params IShellCommand[] shellCommands)
        {
            ShellCommands = shellCommands;
        }

        public IEnumerable<IShellCommand> ShellCommands { get; }
    }
}

namespace Microsoft.LightSwitch.Runtime.Shell.ViewModels.Navigation
{
    public interface INavigationItem
    {
        string DisplayName { get; }
    }

    public interface INavigationGroup : INavigationItem
    {
        IEnumerable<INavigationItem> Children { get; }

        INavigationItem DefaultChild { get; }
    }

    public interface INavigationScreen : INavigationItem
    {
    }

    public class NavigationScreen : INavigationScreen
    {
        public NavigationScreen(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }

    public class NavigationGroup : INavigationGroup
    {
        public NavigationGroup(string displayName, INavigationItem defaultChild, params INavigationItem[] children)
        {
            DisplayName = displayName;
            DefaultChild = defaultChild;
            Children = children;
        }

        public string DisplayName { get; }

        public IEnumerable<INavigationItem> Children { get; }

        public INavigationItem DefaultChild { get; }
    }

    public class NavigationViewModel
    {
        public NavigationViewModel(INavigationItem defaultItem, params INavigationItem[] navigationItems)
        {
            DefaultItem = defaultItem;
            NavigationItems = navigationItems;
        }

        public IEnumerable<INavigationItem> NavigationItems { get; }

        public INavigationItem DefaultItem { get; }
    }
}

namespace Microsoft.LightSwitch.Client.Internal
{
    /// <summary>
    /// The host's access to its shell view models, set by whoever plays the host.
    /// </summary>
    public static class ServiceProxy
    {
        public static NavigationViewModel NavigationViewModel { get; set; }

        public static CommandsViewModel CommandsViewModel { get; set; }
    }
}
