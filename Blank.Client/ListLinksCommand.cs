/*
 * Builds a text listing of the app's navigation tree, followed by a tally of open screens. Execute
 * walks the top-level navigation items, recursing into groups through DisplayGroup, and formats
 * each screen through DisplayLink, marking the default one. DisplayActiveLinks then appends how
 * many instances of each screen are active. Every line ends with CRLF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.LightSwitch;
using Microsoft.LightSwitch.Client;
using Microsoft.LightSwitch.Client.Internal;
using Microsoft.LightSwitch.Framework.Client;
using Microsoft.LightSwitch.Presentation;
using Microsoft.LightSwitch.Presentation.Extensions;
using Microsoft.LightSwitch.Runtime.Shell.ViewModels.Navigation;

namespace Blank
{
    internal class ListLinksCommand : Command
    {
        internal override string Execute(string[] args)
        {
            StringBuilder result = new StringBuilder(1024);
            
            // Items that are neither groups nor screens are skipped.
            foreach (INavigationItem navItem in ServiceProxy.NavigationViewModel.NavigationItems)
            {
                if (navItem is INavigationGroup)
                {
                    result.Append(DisplayGroup(navItem as INavigationGroup));
                }

                else if (navItem is INavigationScreen)
                {
                    // A top-level screen gets [D] only when it is the same object as the
                    // navigation model's default item, because == on interface types compares
                    // references.
                    bool isDefault = ServiceProxy.NavigationViewModel.DefaultItem != null && ServiceProxy.NavigationViewModel.DefaultItem == navItem;
                    result.Append(DisplayLink(navItem as INavigationScreen, isDefault));
                }
            }
            result.Append(DisplayActiveLinks());

            return result.ToString();
        }

        internal override string DisplayHelp()
        {
            return "Not Implemented.";
        }

        string DisplayGroup(INavigationGroup navGroup)
        {
            StringBuilder result = new StringBuilder(1024);

            // Groups print unindented with [G], even when nested, because the recursion adds no
            // indent; links always get exactly four spaces.
            result.Append(String.Format("{0} [G]\r\n", navGroup.DisplayName));
            foreach (INavigationItem navItem in navGroup.Children)
            {
                if (navItem is INavigationGroup)
                {
                    result.Append(DisplayGroup(navItem as INavigationGroup));
                }

                else if (navItem is INavigationScreen)
                {
                    // Inside a group, the default is the group's DefaultChild rather than the
                    // navigation model's default item.
                    bool isDefault = navGroup.DefaultChild != null && navGroup.DefaultChild == navItem;
                    result.Append(DisplayLink(navItem as INavigationScreen, isDefault));
                }
            }
              
            return result.ToString();
        }

        string DisplayLink(INavigationScreen navScreen, bool isDefault)
        {
            // Example: a default screen named Home yields four spaces, then "Home [L][D]" and
            // CRLF.
            return String.Format("    {0} [L]{1}\r\n", navScreen.DisplayName, isDefault ? "[D]" : "");
        }

        string DisplayActiveLinks()
        {
            if (ClientApplicationProvider.Current.ActiveScreens.Count() > 0)
            {
                StringBuilder result = new StringBuilder(1024);

                // appScreens counts instances per screen name, and order keeps names in first-seen
                // order, because Dictionary enumeration order is not guaranteed.
                Dictionary<string, int> appScreens = new Dictionary<string, int>();
                List<string> order = new List<string>();

                result.Append("Active Links:\r\n");
                foreach (IActiveScreen screen in ClientApplicationProvider.Current.ActiveScreens)
                {
                    IScreenObject screenObject = ClientApplicationProvider.Current.Details.GetScreen(screen);

                    int count;
                    if (!appScreens.TryGetValue(screenObject.Name, out count))
                    {
                        appScreens.Add(screenObject.Name, 1);
                        order.Add(screenObject.Name);
                    }
                    else
                    {
                        appScreens[screenObject.Name] = count + 1;
                    }
                }

                foreach (string screenName in order)
                {
                    int count = appScreens[screenName];
                    // Example: active screens A, B, A give "    A [2]" and then "    B"; a screen
                    // with a single instance shows no count.
                    if (count == 1)
                    {
                        result.Append(String.Format("    {0}\r\n", screenName));
                    }
                    else
                    {
                        result.Append(String.Format("    {0} [{1}]\r\n", screenName, count));
                    }
                }

                return result.ToString();
            }
            // With no active screens, the whole section, heading included, is left out.
            return String.Empty;
        }
    }
}
