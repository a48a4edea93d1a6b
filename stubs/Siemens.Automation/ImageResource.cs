// Stand-in (part 014): an image resource named by its assembly, namespace and id; no images are loaded.
using System.Drawing;
using System.Reflection;

namespace Siemens.Automation.Basics
{
    public partial class ImageResource
    {
        public ImageResource(Assembly assembly, string resourceNamespace, string resourceId)
            : this(assembly?.GetName().Name, resourceNamespace, resourceId)
        {
        }

        public ImageResource(string assemblyName, string resourceNamespace, string resourceId)
        {
            AssemblyName = assemblyName;
            ResourceName = resourceNamespace + "." + resourceId;
        }

        public string AssemblyName { get; }

        public string ResourceName { get; }

        /// <summary>A resource is valid when it is named.</summary>
        public bool IsValid => !string.IsNullOrEmpty(ResourceName);

        public Image Bitmap(Size size) => new Bitmap(size.Width, size.Height);

        public Icon Icon(Size size) => null;
    }
}
