using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Proxy.AlarmClient;
using VideoOS.Platform.Data;
using System.IO;
using System.Drawing.Imaging;
using VideoOS.Platform.Live;
using VideoOS.Platform.Metadata;
using System.Windows.Automation.Peers;
using static BeltaBex.Client.PluginInternalData;

namespace BeltaBex.Client
{
	/// <summary>
	/// Scrolling panel with one group box per detection, oldest at the top and capped at 50. The
	/// shared history in PluginInternalData outlives Close and is reloaded by Init.
	/// </summary>
	public class BeltaBexAttrViewItemUserControl : ViewItemUserControl
	{
        private bool _isNeedSearchAgain { get; set; }
        List<BeltaBexAttrGroupBox> _attrGroupBoxList;

        DateTime _initTime;
        bool _isFirst;
        /// <summary>
        /// For subscribing BeltaBex Events are also used
        /// </summary>
        List<object> _messageRegistrationObjects = new List<object>();
        BeltaBexAttrGroupBox test;
        /// <summary>
        /// The last frame recorded in the shared history. Every open panel receives the same frame,
        /// and only the first to handle it records it.
        /// </summary>
        static object _recordedStream;
 
        /// <summary>
        /// Constructor
        /// </summary>
        public BeltaBexAttrViewItemUserControl()
        {
            InitializeComponent();
            ClientControl.Instance.RegisterUIControlForAutoTheming(this);
            _attrGroupBoxList = new List<BeltaBexAttrGroupBox>();
        }
        /// <summary>
        /// Called at Initialization of View pane
        /// </summary>
        public override void Init()
        {
            base.Init();
            // History is loaded before the receiver is registered, so earlier detections show at
            // once.
            initHistoricalData();
            RefreshAttrOverview();
            _initTime = DateTime.Now;
            _isFirst = true;
            // The registration object is kept so Close can unregister it. Without that, the
            // receiver keeps firing after the pane closes.
            _messageRegistrationObjects.Add(EnvironmentManager.Instance.RegisterReceiver(FaceRecognitionDetectionReceiver, new MessageIdFilter(BeltaBexDefinition.FaceRecognitionDetectionData)));
        }

        /// <summary>
        /// Called at Closing of View pane
        /// </summary>
        public override void Close()
        {
            foreach (object obj in _messageRegistrationObjects)
            {
                EnvironmentManager.Instance.UnRegisterReceiver(obj);
            }
            _messageRegistrationObjects.Clear();
            // Only this panel's boxes are dropped. The shared history is left intact.
            _attrGroupBoxList.Clear();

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
        public void RefreshAttrOverview()
        {
            // Rebuilds every control on each call. Boxes are 175 px apart, e.g. index 3 sits at y
            // = 525.
            this.Controls.Clear();
            for (int i = 0; i < _attrGroupBoxList.Count; i++)
            {
                var groupBox = _attrGroupBoxList[i];
                groupBox.initData(); 
                groupBox.Location = new System.Drawing.Point(0, i * 175);
                this.Controls.Add(groupBox);
            }
        }
        private object FaceRecognitionDetectionReceiver(VideoOS.Platform.Messaging.Message message, FQID sender, FQID related)
        {
            // At most one message is ever skipped, and only if it arrives less than a second after
            // Init. A later first message leaves _isFirst set but no longer matters.
            if (_isFirst)
            {
                if ((DateTime.Now - _initTime).TotalSeconds < 1)
                {
                    _isFirst = false;
                    return null;
                }
            }

            DeviceMessageXML.FaceRecognitionDetectionMetadata.MetadataStream metadataStreamInfo = message.Data as DeviceMessageXML.FaceRecognitionDetectionMetadata.MetadataStream;
            if (metadataStreamInfo == null)
            {
                return null;
            }

            bool record = metadataStreamInfo != _recordedStream;
            _recordedStream = metadataStreamInfo;
            // Bad base64, an undecodable image or a missing node skips the rest of the message and
            // the refresh, and is logged. Items added before the failure stay in both lists.
            try
            {
                foreach (DeviceMessageXML.FaceRecognitionDetectionMetadata.MetadataStreamVideoAnalyticsFrameObject detection in metadataStreamInfo.VideoAnalytics.Frame.Object)
                {
                    byte[] imageData = Convert.FromBase64String(detection.Appearance.ImageDataBase64);
                    // The stream is left open because a Bitmap built from a stream needs it for
                    // the bitmap's lifetime.
                    MemoryStream stream = new MemoryStream(imageData);
                    Bitmap bitmap = new Bitmap(stream);

                    // Any text other than exactly "False", including "false" or empty, counts as
                    // true.
                    FaceRecognitionDetectionData attrData = new FaceRecognitionDetectionData()
                    {
                        age = detection.Appearance.HumanFace.Age,
                        beard = detection.Appearance.HumanFace.Beard != "False",
                        expression = detection.Appearance.HumanFace.Emotion,
                        gender = detection.Appearance.HumanFace.Gender,
                        glasses = detection.Appearance.HumanFace.Glasses != "False",
                        mask = detection.Appearance.HumanFace.Mask != "False",
                        sceneImage = bitmap,
                        time = metadataStreamInfo.VideoAnalytics.Frame.UtcTime,
                    };
                        
                    _attrGroupBoxList.Add(new BeltaBexAttrGroupBox(attrData));
                    if (record)
                    {
                        PluginInternalData.FaceRecognitionHistoricalData.faceDetectionData.Add(attrData);
                    }

                    // When the 51st detection arrives, index 0, the oldest, is removed from each
                    // list, and its box is disposed.
                    if (PluginInternalData.FaceRecognitionHistoricalData.faceDetectionData.Count > 50)
                    {
                        PluginInternalData.FaceRecognitionHistoricalData.faceDetectionData.RemoveAt(0);
                    }
                    if (_attrGroupBoxList.Count > 50)
                    {
                        _attrGroupBoxList[0].Dispose();
                        _attrGroupBoxList.RemoveAt(0);
                    }
                }
               
                // Refreshed once per message, not once per detected object.
                RefreshAttrOverview();
                
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "BeltaBex attribute view item", "Detection skipped: " + e.Message);
            }
            return null;
        }
        /// <summary>
        /// Wraps the shared history records in new boxes. The data objects and their Bitmaps are
        /// shared, not copied.
        /// </summary>
        private void initHistoricalData()
        {
            if (_attrGroupBoxList != null && PluginInternalData.FaceRecognitionHistoricalData.faceDetectionData != null &&  PluginInternalData.FaceRecognitionHistoricalData.faceDetectionData.Count > 0)
            {
                foreach (FaceRecognitionDetectionData data in PluginInternalData.FaceRecognitionHistoricalData.faceDetectionData)
                {
                    _attrGroupBoxList.Add(new BeltaBexAttrGroupBox(data));
                }
            }
        }
      
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewItemUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "BeltaBexAttrViewItemUserControl";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.Size = new System.Drawing.Size(303, 519);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
