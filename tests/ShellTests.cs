/*
 * Checks the Blank shell against the stubs: MEF exports MyShell with its name as metadata, "list"
 * writes the navigation links and active screens, host commands run or answer help by name, and an
 * unknown name gives one line. The processor reads ServiceProxy and ClientApplicationProvider,
 * which are static and keep their values from one test to the next, so a test sets the values its
 * checks read before it runs a line.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Microsoft.LightSwitch;
using Microsoft.LightSwitch.Client;
using Microsoft.LightSwitch.Client.Internal;
using Microsoft.LightSwitch.Framework;
using Microsoft.LightSwitch.Framework.Client;
using Microsoft.LightSwitch.Runtime;
using Microsoft.LightSwitch.Runtime.Shell.ViewModels.Commands;
using Microsoft.LightSwitch.Runtime.Shell.ViewModels.Navigation;
using Xunit;

namespace Blank.Tests
{
    public class ShellTests
    {
        /// <summary>
        /// The commands are set before the CommandProcessor is built because its constructor copies
        /// ShellCommands into its table; passing no commands leaves only "list" registered.
        /// </summary>
        static string Run(string line, params IShellCommand[] shellCommands)
        {
            ServiceProxy.CommandsViewModel = new CommandsViewModel(shellCommands);
            return new CommandProcessor().Execute(line);
        }

        [Fact]
        public void ShellIsExportedUnderItsGlobalName()
        {
            // With MyShell as the only type in the catalog, the container holds one IShell export,
            // so Single() finds it; the dictionary view shows ShellAttribute's Name property under
            // the key "Name".
            CompositionContainer container = new CompositionContainer(new TypeCatalog(typeof(MyShell)));
            var shell = container.GetExports<IShell, IDictionary<string, object>>().Single();

            // The attribute and the Name property both read BlankModule.MyShell.GlobalName, so
            // these checks pin that constant to "Blank:MyShell".
            Assert.Equal("Blank:MyShell", shell.Metadata["Name"]);
            Assert.Equal("Blank:MyShell", shell.Value.Name);
        }

        [Fact]
        public void ListWritesLinksGroupsDefaultsAndActiveScreens()
        {
            INavigationItem home = new NavigationScreen("Home");
            INavigationItem orders = new NavigationScreen("Orders");
            INavigationItem archive = new NavigationGroup("Archive", null, new NavigationScreen("Old Orders"));
            // Sales nests a group with a null default child and lists orders both as its default
            // child and as a child, while home is both the default item and a top-level item;
            // ordersScreen is active twice.
            INavigationItem sales = new NavigationGroup("Sales", orders, new NavigationScreen("Customers"), archive, orders);
            ServiceProxy.NavigationViewModel = new NavigationViewModel(home, home, sales);
            Screen ordersScreen = new Screen("OrdersScreen");
            ClientApplicationProvider.Current = new ClientApplication(
                new ActiveScreen(ordersScreen), new ActiveScreen(new Screen("CustomersScreen")), new ActiveScreen(ordersScreen));

            // Expects screens indented four spaces with [L], groups flush left with [G] even when
            // nested, [D] on the default item and on a group's default child, and the two
            // ordersScreen entries merged into one line marked [2].
            Assert.Equal(
                "    Home [L][D]\r\n" +
                "Sales [G]\r\n" +
                "    Customers [L]\r\n" +
                "Archive [G]\r\n" +
                "    Old Orders [L]\r\n" +
                "    Orders [L][D]\r\n" +
                "Active Links:\r\n" +
                "    OrdersScreen [2]\r\n" +
                "    CustomersScreen\r\n",
                Run("list"));
        }

        [Fact]
        public void ListWithNoActiveScreensWritesNoHeader()
        {
            ServiceProxy.NavigationViewModel = new NavigationViewModel(null, new NavigationScreen("Home"));
            ClientApplicationProvider.Current = new ClientApplication();

            // With a null default item nothing gets [D], and with no active screens the "Active
            // Links:" header is left out.
            Assert.Equal("    Home [L]\r\n", Run("list"));
        }

        [Fact]
        public void LinksRunTheirCommandAndAnswerHelp()
        {
            bool ran = false;
            IShellCommand save = new ShellCommand("Save", "Saves the screen.", new BusinessCommand(true, () => ran = true));
            // Running refresh through the stub would call a null action and throw, so the expected
            // message shows that the link checks CanExecute before it executes.
            IShellCommand refresh = new ShellCommand("Refresh", "Refreshes the screen.", new BusinessCommand(false, null));

            // A link that runs answers with an empty string.
            Assert.Equal("", Run("Save", save, refresh));
            Assert.True(ran);
            Assert.Equal("Unable to execute link.", Run("Refresh", save, refresh));
            Assert.Equal("Saves the screen.", Run("help Save", save));
            Assert.Equal("Not Implemented.", Run("help list"));
        }

        [Fact]
        public void UnknownCommandAnswersOneLine()
        {
            // Only the first word picks the command, so "Orders" does not change the answer.
            Assert.Equal("Unknown command \"open\".", Run("open Orders"));
        }
    }
}
