using VideoOS.Platform;

namespace BeltaBex.Client
{
    /// <summary>
    /// A selected camera and one of its metadata devices.
    /// </summary>
    public class ItemInfo
    {
        public Item _selectCamera;
        public Item _selectMetadata;

        public void setItem(Item camera, Item metadata)
        {
            _selectCamera = camera;
            _selectMetadata = metadata;
        }
    }
}
