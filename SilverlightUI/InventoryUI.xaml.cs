/*
 * A Silverlight control whose two buttons hand work to the LightSwitch screen it is bound to. Each
 * handler gets the screen from the DataContext as an IContentItem and queues the call on the
 * screen's dispatcher instead of running it on the UI thread.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.LightSwitch.Framework;
using Microsoft.LightSwitch.Framework.Client;
using Microsoft.LightSwitch.Presentation;
using Microsoft.LightSwitch.Presentation.Extensions;
using Microsoft.LightSwitch.Runtime;

namespace SilverlightUI
{
    public partial class InventoryUI : UserControl
    {
        public InventoryUI()
        {
            InitializeComponent();
        }

        private void GetInventoryButton_Click(object sender, RoutedEventArgs e)
        {
            IContentItem content = (IContentItem)this.DataContext;
            var screen = content.Screen;
            // This cast throws InvalidCastException if the hosting screen does not implement
            // IInventoryManagement.
            var inventoryManagement = (LightSwitchApplication.UserCode.IInventoryManagement)screen;
            screen.Details.Dispatcher.BeginInvoke(() => inventoryManagement.GetExistingInventory());
        }

        private void TransfeerInventoryButton_Click(object sender, RoutedEventArgs e)
        {
            IContentItem content = (IContentItem)this.DataContext;
            var screen = content.Screen;
            // The screen method is looked up by its string name, so renaming it breaks this only
            // at run time.
            screen.Details.Dispatcher.BeginInvoke(() => 
                screen.Details.Methods["TransfeerInventory"].CreateInvocation(null).Execute());
        }
    }
}
