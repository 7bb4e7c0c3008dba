/*
 * Describes the workspace view item to the client: its id, name, icon and manager factory, with
 * the item left visible in setup. Init and Close do nothing.
 */
using System;
using System.Drawing;
using VideoOS.Platform.Client;

namespace BeltaBex.Client
{
    public class BeltaBexWorkSpaceViewItemPlugin : ViewItemPlugin
    {
        /// <summary>
        /// The icon is static, so every construction reassigns the same shared icon from the
        /// resources.
        /// </summary>
        private static Image _treeNodeImage;

        public BeltaBexWorkSpaceViewItemPlugin()
        {
            _treeNodeImage = Properties.Resources.WorkSpaceIcon;
        }

        public override Guid Id
        {
            get { return BeltaBexDefinition.BeltaBexWorkSpaceViewItemPluginId; }
        }

        public override Image Icon
        {
            get { return _treeNodeImage; }
        }

        public override string Name
        {
            get { return "TelneNix WorkSpace Plugin View Item"; }
        }

        public override bool HideSetupItem
        {
            get { return false; }
        }


        public override ViewItemManager GenerateViewItemManager()
        {
            return new BeltaBexWorkSpaceViewItemManager();
        }

        public override void Init()
        {

        }
        public override void Close()
        {
        }
    }
}
