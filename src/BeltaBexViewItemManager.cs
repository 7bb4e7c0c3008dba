/*
 * Hands the platform the controls for this view item: a new overview panel on each call, and a
 * plain properties control with no settings of its own.
 */
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;

namespace BeltaBex.Client
{
    class BeltaBexViewItemManager : ViewItemManager
    {
        public BeltaBexViewItemManager() : base("BeltaBexViewItemManager") { }

        public override ViewItemUserControl GenerateViewItemUserControl()
        {
            return new BeltaBexViewItemUserControl();
        }

        public override PropertiesUserControl GeneratePropertiesUserControl()
        {
            return new PropertiesUserControl();
        }
    }
}
