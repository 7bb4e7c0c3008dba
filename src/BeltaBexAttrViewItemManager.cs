/*
 * Hands the Smart Client a fresh attribute panel for each view item it creates, and a plain, empty
 * properties control.
 */
using VideoOS.Platform.Client;

namespace BeltaBex.Client
{
    class BeltaBexAttrViewItemManager : ViewItemManager
    {
        public BeltaBexAttrViewItemManager()
            : base("BeltaBexAttrViewItemManager")
        { }

        public override ViewItemUserControl GenerateViewItemUserControl()
        {
            return new BeltaBexAttrViewItemUserControl();
        }
        public override PropertiesUserControl GeneratePropertiesUserControl()
        {
            return new PropertiesUserControl();
        }
    }
}
