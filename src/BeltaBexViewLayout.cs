/*
 * View layout named "BeltaBex" with three panes: one full-width pane on top and two half-width
 * panes below it.
 */
using System;
using System.Drawing;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.UI;

namespace BeltaBex.Client
{
    public class BeltaBexViewLayout : ViewLayout
    {
        public override Image Icon
        {
            get { return BeltaBexDefinition.TreeNodeImage; }
            // This setter and the ones below discard any assigned value, so each property keeps
            // returning its fixed value.
            set { }
        }

        public override Rectangle[] Rectangles
        {
            get { return new Rectangle[3] { new Rectangle(0, 0, 999, 499), new Rectangle(0, 499, 499, 499), new Rectangle(499, 499, 499, 499) }; }
            set { }
        }

        public override Guid Id
        {
            get { return BeltaBexDefinition.BeltaBexViewLayoutId; }
            set { }
        }

        public override string DisplayName
        {
            get { return "BeltaBex"; }
            set { }
        }
    }
}
