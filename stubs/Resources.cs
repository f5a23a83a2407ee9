// Stand-in for the host's resource service, which can't be had here: the contract that a
// module's resource providers export through MEF.
using System;
using System.ComponentModel.Composition;
using System.Globalization;

namespace Microsoft.LightSwitch.BaseServices.ResourceService
{
    public interface IResourceProvider
    {
        object GetResource(string resourceId, CultureInfo cultureInfo);
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ResourceProviderAttribute : Attribute
    {
        public ResourceProviderAttribute(string resourceType)
        {
            ResourceType = resourceType;
        }

        public string ResourceType { get; }
    }
}
