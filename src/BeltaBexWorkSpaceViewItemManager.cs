/*
 * Manager for the workspace view item. Its base gets the manager name, and each call creates a new
 * WPF user control.
 */
using VideoOS.Platform.Client;

namespace BeltaBex.Client
{
    public class BeltaBexWorkSpaceViewItemManager : ViewItemManager
    {
        public BeltaBexWorkSpaceViewItemManager()
            : base("BeltaBexWorkSpaceViewItemManager")
        {
        }

        public override ViewItemWpfUserControl GenerateViewItemWpfUserControl()
        {
            return new BeltaBexWorkSpaceViewItemWpfUserControl();
        }
    }
}
