/*
 * Shows the newest face-match results as a vertical stack of overview boxes, kept in arrival
 * order. Init first replays the shared history, then draws the stack, then subscribes to compare
 * messages. Each message carries one frame, and every object in it becomes a record and a box. A
 * record joins the shared history only when its frame object has not been seen before. The panel's
 * list and the history are each capped at 100. Close drops the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VideoOS.Platform;
using VideoOS.Platform.UI;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;
using System.IO;

namespace BeltaBex.Client
{
    public partial class BeltaBexViewItemUserControl : ViewItemUserControl
    {
        /// <summary>
        /// Oldest box first. A box's index sets its vertical position when the stack is drawn.
        /// </summary>
        List<BeltaBexCompareOverviewGroupBox> _compareOverviewGrbList;
        /// <summary>
        /// Handles returned by RegisterReceiver, kept so Close can unregister each one.
        /// </summary>
        private List<object> _messageRegistrationObjects = new List<object>();

        /// <summary>
        /// Together with _isFirst, this drops the first message when it arrives less than one
        /// second after Init. A message arriving later is handled even while the flag is still set.
        /// </summary>
        private DateTime _initTime;
        private bool _isFirst;
        /// <summary>
        /// The last frame recorded in the shared history. Every open panel receives the same frame,
        /// and only the first to handle it records it.
        /// </summary>
        private static object _recordedStream;
        public BeltaBexViewItemUserControl()
        {
            InitializeComponent();
            ClientControl.Instance.RegisterUIControlForAutoTheming(this);

            // The list is created here because Init fills it from history before any message can
            // arrive.
            this._compareOverviewGrbList = new List<BeltaBexCompareOverviewGroupBox>();
        }

        public override void Init()
        {
            base.Init();
            initHistoricalData();
            RefreshCompareOverview();
            _initTime = DateTime.Now;
            _isFirst = true;
            // Registration comes last, after the history boxes are built and drawn.
            _messageRegistrationObjects.Add(EnvironmentManager.Instance.RegisterReceiver(
                new MessageReceiver(FaceRecognitionCompareReceiver),
                new MessageIdFilter(BeltaBexDefinition.FaceRecognitionCompareData)));
        }

        public override void Close()
        {
            foreach (object o in _messageRegistrationObjects)
            {
                EnvironmentManager.Instance.UnRegisterReceiver(o);
            }
            // Clearing the list makes a second Close do nothing.
            _messageRegistrationObjects.Clear();

            base.Close();
        }

        private void ViewItemUserControlDoubleClick(object sender, EventArgs e)
        {
            FireDoubleClickEvent();
        }

        public override bool ShowToolbar
        {
            get { return false; }
        }

        /// <summary>
        /// Removes every child control, then re-adds each box with initData called again. Box i
        /// goes to y = i * 175, so the third box (i = 2) sits at y = 350. Removed boxes are not
        /// disposed here. Disposal happens only when the cap drops a box.
        /// </summary>
        public void RefreshCompareOverview()
        {
            this.Controls.Clear();
            for (int i = 0; i < this._compareOverviewGrbList.Count; i++)
            {
                BeltaBexCompareOverviewGroupBox overview = this._compareOverviewGrbList[i];
                overview.initData();
                overview.Location = new Point(0, i * 175);
                this.Controls.Add(overview);
            }
        }

        /// <summary>
        /// Always returns null. Data that is not a MetadataStream is ignored.
        /// </summary>
        object FaceRecognitionCompareReceiver(VideoOS.Platform.Messaging.Message message, FQID sender, FQID related)
        {
            if (this._isFirst)
            {
                if ((DateTime.Now - this._initTime).TotalSeconds < 1)
                {
                    this._isFirst= false;
                    return null;
                }
            }

            DeviceMessageXML.FaceRecognitionCompareMetadata.MetadataStream metadataStreamInfo = message.Data as DeviceMessageXML.FaceRecognitionCompareMetadata.MetadataStream;
            if (metadataStreamInfo == null)
            {
                return null;
            }

            // The comparison is by reference. A different object with equal content counts as new
            // and is recorded again.
            bool record = metadataStreamInfo != _recordedStream;
            _recordedStream = metadataStreamInfo;
            // Any failure, such as bad Base64, a missing image index or unreadable image data,
            // abandons the rest of the frame and skips the refresh, and is logged. Objects added
            // before the failure stay in both lists but are not shown until the next refresh.
            try
            {
                foreach (DeviceMessageXML.FaceRecognitionCompareMetadata.MetadataStreamVideoAnalyticsFrameObject o in metadataStreamInfo.VideoAnalytics.Frame.Object)
                {
                    // The image array needs at least two entries. Index 1 becomes the scene image
                    // and index 0 the database image.
                    Byte[] bytes1 = Convert.FromBase64String(o.Appearance.ImageDataBase64[1]);
                    MemoryStream mse = new MemoryStream(bytes1);
                    Bitmap sceneBip = new Bitmap(mse);

                    Byte[] bytes2 = Convert.FromBase64String(o.Appearance.ImageDataBase64[0]);
                    MemoryStream mse2 = new MemoryStream(bytes2);
                    Bitmap databaseBip = new Bitmap(mse2);


                    // A flag counts as false only when it is exactly "False". For example, "false"
                    // or null gives true. Confidence 87 becomes "87%". Every object in the frame
                    // gets the frame's UtcTime.
                    PluginInternalData.FaceRecognitionCompareData data = new PluginInternalData.FaceRecognitionCompareData()
                    {
                        age = o.Appearance.HumanFace.Age,
                        beard = o.Appearance.HumanFace.Beard != "False",
                        expression = o.Appearance.HumanFace.Emotion,
                        gender = o.Appearance.HumanFace.Gender,
                        glasses = o.Appearance.HumanFace.Glasses != "False",
                        mask = o.Appearance.HumanFace.Mask != "False",

                        address = o.Appearance.HumanFace.HomeAddress,
                        birthday = o.Appearance.HumanFace.Birthday,
                        city = o.Appearance.HumanFace.City,
                        country = o.Appearance.HumanFace.Country,
                        id = o.Appearance.HumanFace.ID,
                        idType = o.Appearance.HumanFace.CertificateType,
                        name = o.Appearance.HumanFace.Name,
                        province = o.Appearance.HumanFace.Province,
                        similarity = o.Appearance.HumanFace.Confidence + "%",
                        faceDatabaseName = o.Appearance.HumanFace.GroupName,
                        notes = o.Appearance.HumanFace.Comment,

                        time = metadataStreamInfo.VideoAnalytics.Frame.UtcTime,
                        sceneImage = sceneBip,
                        databaseImage = databaseBip,
                    };
                    // A box is added even when record is false, so every panel that handles the
                    // frame shows its own copy.
                    this._compareOverviewGrbList.Add(new BeltaBexCompareOverviewGroupBox(data));

                    if (record)
                    {
                        PluginInternalData.FaceRecognitionHistoricalData.faceCompareData.Add(data);
                    }
                    // These checks run after each add, so neither list goes over 100. Each drops
                    // its oldest entry, and the dropped box is disposed.
                    if (this._compareOverviewGrbList.Count > 100)
                    {
                        this._compareOverviewGrbList[0].Dispose();
                        this._compareOverviewGrbList.RemoveAt(0);
                    }
                    if (PluginInternalData.FaceRecognitionHistoricalData.faceCompareData.Count > 100)
                    {
                        PluginInternalData.FaceRecognitionHistoricalData.faceCompareData.RemoveAt(0);
                    }
                }

                // Runs once per message, after every object is added, and rebuilds the whole
                // stack.
                RefreshCompareOverview();
               
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "BeltaBex compare view item", "Match skipped: " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// Makes one new box per history record, in history order. A null or empty history adds
        /// nothing. The history is capped at 100, so a new panel starts with at most 100 boxes.
        /// </summary>
        private void initHistoricalData()
        {
            if (this._compareOverviewGrbList != null && PluginInternalData.FaceRecognitionHistoricalData.faceCompareData != null && PluginInternalData.FaceRecognitionHistoricalData.faceCompareData.Count > 0)
            {
                foreach (PluginInternalData.FaceRecognitionCompareData data in PluginInternalData.FaceRecognitionHistoricalData.faceCompareData)
                {
                    this._compareOverviewGrbList.Add(new BeltaBexCompareOverviewGroupBox(data));
                }
            }
        }
    }
}
