using System;
using System.IO;
using System.Xml.Serialization;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Live;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Metadata;

namespace BeltaBex.Client
{
    /// <summary>
    /// Reads the live metadata of one camera's metadata device while an image viewer shows that
    /// camera, and sends each face frame to the view items as a message on the UI thread.
    /// </summary>
    public class GetMetadataSession
    {
        static readonly XmlSerializer _compareSerializer = new XmlSerializer(typeof(DeviceMessageXML.FaceRecognitionCompareMetadata.MetadataStream));
        static readonly XmlSerializer _detectionSerializer = new XmlSerializer(typeof(DeviceMessageXML.FaceRecognitionDetectionMetadata.MetadataStream));

        public ItemInfo _selectInfo;
        public ImageViewerAddOn _activeImageViewerAddOn;
        MetadataLiveSource _liveSource;

        public GetMetadataSession(ItemInfo selectInfo, ImageViewerAddOn imageViewerAddOn)
        {
            _selectInfo = selectInfo;
            _activeImageViewerAddOn = imageViewerAddOn;
        }

        public void StartGetMetadata()
        {
            _liveSource = new MetadataLiveSource(_selectInfo._selectMetadata);
            _liveSource.LiveContentEvent += LiveContentEvent;
            _liveSource.Init();
        }

        public void StopGetMetadata()
        {
            if (_liveSource != null)
            {
                _liveSource.LiveContentEvent -= LiveContentEvent;
                _liveSource.Close();
                _liveSource = null;
            }
        }

        /// <summary>
        /// Objects carrying two images, the enrolled photo and the scene, make a face compare
        /// frame; otherwise it is a face detection frame. A frame that does not parse is logged and
        /// skipped.
        /// </summary>
        private void LiveContentEvent(object sender, MetadataLiveContent content)
        {
            Message message;
            try
            {
                var compare = (DeviceMessageXML.FaceRecognitionCompareMetadata.MetadataStream)_compareSerializer.Deserialize(new StringReader(content.Content));
                if (Array.Exists(compare.VideoAnalytics.Frame.Object, o => o.Appearance.ImageDataBase64.Length > 1))
                {
                    message = new Message(BeltaBexDefinition.FaceRecognitionCompareData, compare);
                }
                else
                {
                    message = new Message(BeltaBexDefinition.FaceRecognitionDetectionData, _detectionSerializer.Deserialize(new StringReader(content.Content)));
                }
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "BeltaBex metadata session", "Frame skipped: " + e.Message);
                return;
            }
            ClientControl.Instance.CallOnUiThread(() => EnvironmentManager.Instance.SendMessage(message));
        }
    }
}
