/*
 * Registers the attribute panel as a Smart Client view item type with a fixed Id, the resource
 * icon and a display name. Each GenerateViewItemManager call returns a new manager, and Init and
 * Close do nothing.
 */
using System;
using VideoOS.Platform.Client;
using System.Drawing;
using BeltaBex.Properties;

namespace BeltaBex.Client
{
    class BeltaBexAttrViewItemPlugin : ViewItemPlugin
    {
        public BeltaBexAttrViewItemPlugin()
        {
            _treeNodeImage = Resources.WorkSpaceIcon;
        }

        public override Guid Id
        {
            get { return new Guid("CCD3FD1E-FD65-4F3D-9012-1BE73D44D187"); }
        }

        public override Image Icon
        {
            get { return _treeNodeImage; }
        }

        public override string Name
        {
            get { return "TelneNix Attribute View Item"; }
        }

        public override bool HideSetupItem
        {
            get { return false; }
        }
        public override ViewItemManager GenerateViewItemManager()
        {
            return new BeltaBexAttrViewItemManager();
        }

        public override void Init()
        {
        }

        public override void Close()
        {
        }

        /// <summary>
        /// Static, so every constructed plugin overwrites the same icon reference.
        /// </summary>
        protected internal static Image _treeNodeImage;
    }
}
