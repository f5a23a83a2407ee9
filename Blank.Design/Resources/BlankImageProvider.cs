/*
 * Looks up design-time images by key in one XAML resource dictionary, which is loaded once from
 * the Blank.Design assembly and shared by every instance; MEF exports it as the "Images" resource
 * provider.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using Microsoft.LightSwitch.BaseServices.ResourceService;
using System.ComponentModel.Composition;

namespace Blank.Resources
{
    [ResourceProvider("Images")]
    [Export(typeof(IResourceProvider))]
    internal class BlankImageProvider : IResourceProvider
    {
        static BlankImageProvider()
        {
            // Runs once, before the first lookup, so every GetResource call reads the same loaded
            // dictionary.
            Resources = new ResourceDictionary();
            Resources.Source = new Uri("pack://application:,,,/Blank.Design;component/Resources/Images.xaml");
        }

        public Object GetResource(String resourceId, CultureInfo cultureInfo)
        {
            // An unknown or missing id yields null rather than an error.
            if (!Resources.Contains(resourceId))
            {
                return null;
            }

            return Resources[resourceId];
        }

        private static ResourceDictionary Resources { get; set; }
    }
}
