namespace Blank.Resources
{
    using System;
    using System.ComponentModel.Composition;
    using System.Globalization;
    using System.Windows;
    using Microsoft.LightSwitch.BaseServices.ResourceService;

    #region IResourceProvider for "Images"

    /// <summary>
    /// Provides the image resources.
    /// </summary>
    [ResourceProvider("Images")]
    [Export(typeof(IResourceProvider))]
    internal class BlankImageProvider : IResourceProvider
    {
        /// <summary>
        /// Initializes static members of the BlankImageProvider class.
        /// </summary>
        static BlankImageProvider()
        {
            // The pack URI names this assembly's component resource, so the dictionary loads from
            // Images.xaml compiled into Blank.Client.Design.
            var uri = new Uri("/Blank.Client.Design;component/Resources/Images.xaml", UriKind.Relative);
            // The dictionary is built once in the static constructor and shared by every provider
            // instance that MEF creates.
            Resources = new ResourceDictionary();
            Resources.Source = uri;
        }

        #region IResourceProvider members

        /// <summary>
        /// Gets the desired resource.
        /// </summary>
        /// <param name="resourceId">String identifier of the resource.</param>
        /// <param name="cultureInfo">CultureInfo of the desired resource.</param>
        /// <returns>The desired resource.</returns>
        public object GetResource(string resourceId, CultureInfo cultureInfo)
        {
            // Unknown identifiers return null instead of throwing, so the tool can fall back for
            // images this module does not define.
            if (!Resources.Contains(resourceId))
            {
                return null;
            }

            // The cultureInfo argument is ignored; every culture gets the same image.
            return Resources[resourceId];
        }

        #endregion

        /// <summary>
        /// Gets or sets the ResourceDictionary containing the image resources.
        /// </summary>
        private static ResourceDictionary Resources { get; set; }
    }

    #endregion
}
