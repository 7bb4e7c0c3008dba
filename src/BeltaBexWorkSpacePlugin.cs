/*
 * Workspace plugin named "TelneNix" that lays out three view items side by side and tracks whether
 * its workspace and its view are the ones shown. Init loads stored properties and registers four
 * message receivers, whose registrations Close later unregisters. It then sets the layout and
 * inserts the three view item plugins. The receivers update two flags from incoming messages, and
 * configuration changes to camera view items are saved as properties keyed by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;

namespace BeltaBex.Client
{
    public class BeltaBexWorkSpacePlugin : WorkSpacePlugin
    {
        private bool _workSpaceSelected;
        private bool _workSpaceViewSelected;

        /// <summary>
        /// Holds every RegisterReceiver result so Close can unregister each one. Close empties the
        /// list, so a second Close does nothing.
        /// </summary>
        private List<object> _messageRegistrationObjects = new List<object>();

        /// <summary>
        /// Message id matched by the filter that ShowNotificationReceiver is registered with.
        /// </summary>
        internal static string WorkSpacePluginNotification = "BeltaBexDefinition.WorkSpacePluginNotification";

        public override Guid Id
        {
            get { return BeltaBexDefinition.BeltaBexWorkSpacePluginId; }
        }

        public override string Name
        {
            get { return "TelneNix"; }
        }

        public override bool IsSetupStateSupported
        {
            get
            {
                return true;
            }
        }

        public override void Init()
        {
            base.LoadProperties(true);

            _messageRegistrationObjects.Add(EnvironmentManager.Instance.RegisterReceiver(ShownWorkSpaceChangedReceiver, new MessageIdFilter(MessageId.SmartClient.ShownWorkSpaceChangedIndication)));
            _messageRegistrationObjects.Add(EnvironmentManager.Instance.RegisterReceiver(WorkSpaceStateChangedReceiver, new MessageIdFilter(MessageId.SmartClient.WorkSpaceStateChangedIndication)));
            _messageRegistrationObjects.Add(EnvironmentManager.Instance.RegisterReceiver(SelectedViewChangedReceiver, new MessageIdFilter("SmartClient.SelectedViewChangedIndication")));
            _messageRegistrationObjects.Add(EnvironmentManager.Instance.RegisterReceiver(ShowNotificationReceiver, new MessageIdFilter(WorkSpacePluginNotification)));

            // Three full-height columns in layout units span 0–200, 203–703 and 706–906, leaving
            // 3-unit gaps between them.
            List<Rectangle> rects = new List<Rectangle>();
            rects.Add(new Rectangle(0, 0, 200, 1000));
            rects.Add(new Rectangle(203, 0, 500, 1000));
            rects.Add(new Rectangle(706, 0, 200, 1000));

            ViewAndLayoutItem.Layout = rects.ToArray();
            ViewAndLayoutItem.Name = Name;

            // Index 0 gets the left column, index 1 the wide middle column and index 2 the right
            // column, following the rectangle order above.
            ViewAndLayoutItem.InsertViewItemPlugin(0, new BeltaBexViewItemPlugin(), new Dictionary<string, string>());
            ViewAndLayoutItem.InsertViewItemPlugin(1, new BeltaBexWorkSpaceViewItemPlugin(), new Dictionary<string, string>());
            ViewAndLayoutItem.InsertViewItemPlugin(2, new BeltaBexAttrViewItemPlugin(), new Dictionary<string, string>());

        }

        public override void Close()
        {
            foreach (var obj in _messageRegistrationObjects)
            {
                EnvironmentManager.Instance.UnRegisterReceiver(obj);
            }
            _messageRegistrationObjects.Clear();
        }

        public override void ViewItemConfigurationModified(int index)
        {
            base.ViewItemConfigurationModified(index);

            // Only camera view items are saved. A camera in slot 1 is stored under the key
            // "Camera1" with its configuration string, and SaveProperties persists it at once.
            if (ViewAndLayoutItem.ViewItemId(index) == ViewAndLayoutItem.CameraBuiltinId)
            {
                SetProperty("Camera" + index, ViewAndLayoutItem.ViewItemConfigurationString(index));
                base.SaveProperties(true);
            }
        }

        private object ShownWorkSpaceChangedReceiver(VideoOS.Platform.Messaging.Message message, FQID sender, FQID related)
        {


            // The flag is true only when the shown item's ObjectId equals this plugin's Id.
            // Entering this workspace also clears Notification.
            if (message.Data is VideoOS.Platform.Item && ((VideoOS.Platform.Item)message.Data).FQID.ObjectId == Id)
            {
                _workSpaceSelected = true;
                Notification = null;
            }
            else
            {
                _workSpaceSelected = false;
            }
            return null;
        }

        private object WorkSpaceStateChangedReceiver(VideoOS.Platform.Messaging.Message message, FQID sender, FQID related)
        {
            if (_workSpaceSelected)
            {
                WorkSpaceState state = (WorkSpaceState)message.Data;


            }

            return null;
        }

        private object SelectedViewChangedReceiver(VideoOS.Platform.Messaging.Message message, FQID sender, FQID related)
        {
            // The comparison is against this workspace's own view item, so the flag is set only
            // when this plugin's view becomes the selected view. Any other data, including null,
            // clears it.
            if (message.Data is VideoOS.Platform.Item && ((VideoOS.Platform.Item)message.Data).FQID.ObjectId == ViewAndLayoutItem.FQID.ObjectId)
            {
                _workSpaceViewSelected = true;
            }
            else
            {
                _workSpaceViewSelected = false;
            }
            return null;

        }

        /// <summary>
        /// 查找列表中的摄像头
        /// </summary>
        /// <param name="top"></param>
        /// <returns></returns>
        private VideoOS.Platform.Item FindAnyCamera(List<VideoOS.Platform.Item> top)
        {
            // Depth-first search: at each level, the first non-folder camera is returned, and a
            // folder's children are searched before its later siblings. A null list, or no camera
            // anywhere, yields null.
            if (top != null)
            {
                VideoOS.Platform.Item item;
                foreach (VideoOS.Platform.Item current in top)
                {
                    if (current.FQID.FolderType == FolderType.No && current.FQID.Kind == VideoOS.Platform.Kind.Camera)
                    {
                        return current;
                    }
                    if (current.FQID.FolderType != FolderType.No)
                    {
                        item = FindAnyCamera(current.GetChildren());
                        if (item != null)
                        {
                            return item;
                        }
                    }
                }
            }
            return null;
        }

        public object ShowNotificationReceiver(VideoOS.Platform.Messaging.Message message, FQID sender, FQID related)
        {
            return null;
        }
    }
}
