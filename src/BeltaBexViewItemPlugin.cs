/*
 * Describes the compare view item to the client with a fixed Id, a display name and an icon, and
 * supplies the manager that creates the item's controls. Init and Close do nothing, so no state is
 * set up or torn down at this level.
 */
using System;
using System.Drawing;
using VideoOS.Platform;
using System.Windows.Controls;
using VideoOS.Platform.Client;

using BeltaBex.Properties;

namespace BeltaBex.Client
{
    class BeltaBexViewItemPlugin : ViewItemPlugin
    {
        /// <summary>
        /// Static, so every instance shares one icon reference. Each constructor call sets it again
        /// to the same resource.
        /// </summary>
        protected internal static System.Drawing.Image _treeNodeImage = null;

        public BeltaBexViewItemPlugin()
        {
            _treeNodeImage = Resources.WorkSpaceIcon;
        }

        public override Guid Id
        {
            // A new Guid is parsed from the same constant on each get, so the Id never varies
            // between calls or instances.
            get { return new Guid("CCD3FD1E-FD65-4F3D-9012-1BE73D44D186"); }

        }

        public override System.Drawing.Image Icon
        {
            get { return _treeNodeImage; }
        }

        public override string Name
        {
            get { return "Melnonex Face Recoginition Compare View Item"; }
        }

        public override bool HideSetupItem
        {
            get { return false; }
        }

        /// <summary>
        /// Each call returns a fresh manager.
        /// </summary>
        public override ViewItemManager GenerateViewItemManager()
        {
            return new BeltaBexViewItemManager();
        }

        public override void Init()
        {
        }
        public override void Close()
        {
        }
    }
}
