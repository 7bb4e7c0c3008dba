using System.Drawing;

namespace BeltaBex.Properties
{
    /// <summary>
    /// The images embedded in BeltaBex.dll.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// A blank placeholder icon.
        /// </summary>
        internal static Image WorkSpaceIcon
        {
            get { return Image.FromStream(typeof(Resources).Assembly.GetManifestResourceStream("BeltaBex.Properties.WorkSpaceIcon.png")); }
        }
    }
}
