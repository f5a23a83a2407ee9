// Stand-in for the host's client application and its screens, which can't be had here: plain
// objects that hold what a caller puts in.
using System.Collections.Generic;
using Microsoft.LightSwitch.Client;
using Microsoft.LightSwitch.Details;
using Microsoft.LightSwitch.Framework;
using Microsoft.LightSwitch.Presentation.Extensions;
using Microsoft.LightSwitch.Threading;

namespace Microsoft.LightSwitch.Client
{
    public interface IActiveScreen
    {
    }

    public interface IScreenObject
    {
        string Name { get; }

        IScreenDetails Details { get; }
    }

    public class ActiveScreen : IActiveScreen
    {
        public ActiveScreen(IScreenObject screen)
        {
            Screen = screen;
        }

        public IScreenObject Screen { get; }
    }

    public class Screen : IScreenObject
    {
        public Screen(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Details is never set, so it stays null in this stub, unlike a screen built by the
        /// LightSwitch runtime, which always gives its details.
        /// </summary>
        public IScreenDetails Details { get; }
    }
}

namespace Microsoft.LightSwitch.Details
{
    public interface IScreenDetails
    {
        IDispatcher Dispatcher { get; }

        IReadOnlyDictionary<string, IScreenMethod> Methods { get; }
    }
}

namespace Microsoft.LightSwitch.Presentation
{
    public interface IContentItem
    {
        IScreenObject Screen { get; }
    }
}

namespace Microsoft.LightSwitch.Presentation.Extensions
{
    public interface IScreenMethod
    {
        IMethodInvocation CreateInvocation(object[] arguments);
    }

    public interface IMethodInvocation
    {
        void Execute();
    }
}

namespace Microsoft.LightSwitch.Framework
{
    public class ClientApplication
    {
        public ClientApplication(params IActiveScreen[] activeScreens)
        {
            ActiveScreens = activeScreens;
            Details = new ClientApplicationDetails();
        }

        public IEnumerable<IActiveScreen> ActiveScreens { get; }

        public ClientApplicationDetails Details { get; }
    }

    public class ClientApplicationDetails
    {
        public IScreenObject GetScreen(IActiveScreen activeScreen)
        {
            return ((ActiveScreen)activeScreen).Screen;
        }
    }
}

namespace Microsoft.LightSwitch.Framework.Client
{
    public static class ClientApplicationProvider
    {
        public static ClientApplication Current { get; set; }
    }
}
