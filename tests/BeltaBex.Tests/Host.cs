/*
 * Test fixture that plays the Smart Client around the plug-in. It initializes BeltaBexDefinition,
 * adds camera and metadata items to the shared Configuration, starts and stops the background
 * plug-in, builds panels, sends and collects messages, and drops metadata frames into device
 * folders, while Frames builds the XML those frames and messages carry. Most of the state it
 * touches is static: Configuration.Instance, EnvironmentManager.Instance, the historical data
 * lists and the background plug-in's fields. For that reason the assembly attribute below turns
 * off parallel test runs, and each test creates a Host in a using block so Dispose closes what it
 * opened and empties that state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using BeltaBex;
using BeltaBex.Background;
using BeltaBex.Client;
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;
using VideoOS.Platform.Live;
using VideoOS.Platform.Messaging;
using Xunit;
using Message = VideoOS.Platform.Messaging.Message;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeltaBex.Tests
{
    /// <summary>
    /// The stand-in Smart Client as the tests drive it: BeltaBexDefinition after Init, cameras
    /// whose metadata devices write to temporary folders, image viewers and the plug-in's panels.
    /// </summary>
    public sealed class Host : IDisposable
    {
        /// <summary>
        /// Init runs in the constructor and Close runs last in Dispose.
        /// </summary>
        public readonly BeltaBexDefinition Definition = new BeltaBexDefinition();
        /// <summary>
        /// Everything opened through this Host is recorded here so that Dispose can close it or
        /// unregister it.
        /// </summary>
        readonly List<ImageViewerAddOn> _viewers = new List<ImageViewerAddOn>();
        readonly List<ViewItemUserControl> _panels = new List<ViewItemUserControl>();
        readonly List<object> _receivers = new List<object>();
        /// <summary>
        /// True only between StartBackground and StopBackground, so Dispose stops the background
        /// plug-in only when a test left it running.
        /// </summary>
        bool _started;

        public Host()
        {
            // The historical lists are static and outlive a Host; clearing them before Init keeps
            // an earlier test's detections and matches out of the panels and the History
            // assertions.
            PluginInternalData.FaceRecognitionHistoricalData.faceDetectionData.Clear();
            PluginInternalData.FaceRecognitionHistoricalData.faceCompareData.Clear();
            Definition.Init();
        }

        /// <summary>
        /// Single throws unless the definition lists exactly one background plug-in.
        /// </summary>
        public BackgroundPlugin Background { get { return Definition.BackgroundPlugins.Single(); } }

        /// <summary>
        /// ServerId compares by reference, so the items, the message communication and the alarm
        /// client all meet on this one master-site id.
        /// </summary>
        public static ServerId Server { get { return EnvironmentManager.Instance.MasterSite.ServerId; } }

        public Item Metadata()
        {
            Item item = AddItem(Kind.Metadata);
            // Each metadata device gets its own empty folder under the temp path, named by a fresh
            // GUID; the live source reads this property when it is built, and Dispose deletes the
            // folder.
            item.Properties[MetadataLiveSource.FolderProperty] = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            return item;
        }

        public Item Camera(params Item[] related)
        {
            Item camera = AddItem(Kind.Camera);
            // The given items, such as devices from Metadata(), become the camera's related items.
            camera.GetRelated().AddRange(related);
            return camera;
        }

        Item AddItem(Guid kind)
        {
            // A fresh ObjectId per item matters because Configuration.GetItem matches on ObjectId
            // alone; the name is just the kind's GUID text.
            Item item = new Item(new FQID(Server, Guid.NewGuid(), kind), kind.ToString());
            Configuration.Instance.Items.Add(item);
            return item;
        }

        public void StartBackground()
        {
            Background.Init();
            _started = true;
            // WaitFor polls until the plug-in reports the image viewer event hooked, failing the
            // test after ten seconds.
            WaitFor(() => ClientControl.Instance.ImageViewerEventHooked);
        }

        /// <summary>Close, then wait until the worker thread has ended.</summary>
        public void StopBackground()
        {
            Background.Close();
            _started = false;
            // Returns once the hook is gone, with the same ten-second limit.
            WaitFor(() => !ClientControl.Instance.ImageViewerEventHooked);
        }

        /// <summary>What BeltaBexSettingsPanelPlugin.CloseUserControl hands the background plug-in.</summary>
        public void Select(params Item[] cameras)
        {
            // The array is set before the flag, so it is in place by the time the flag is seen;
            // WaitFor returns once something clears the flag and fails after ten seconds if
            // nothing does.
            BeltaBexBackgroundPlugin.SelectedFQIDNeedUpdate = cameras.Select(c => c.FQID).ToArray();
            BeltaBexBackgroundPlugin._bNeedUpdateFQID = true;
            WaitFor(() => !BeltaBexBackgroundPlugin._bNeedUpdateFQID);
        }

        public ImageViewerAddOn OpenViewer(Item camera)
        {
            // Kept so that Dispose closes the viewer.
            ImageViewerAddOn viewer = ClientControl.Instance.OpenImageViewer(camera.FQID);
            _viewers.Add(viewer);
            return viewer;
        }

        public ViewItemUserControl ComparePanel(bool pastFirstSecond = true)
        {
            return Panel(0, pastFirstSecond);
        }

        public ViewItemUserControl AttrPanel(bool pastFirstSecond = true)
        {
            return Panel(1, pastFirstSecond);
        }

        /// <summary>A panel as the workspace makes it; a panel drops a message within a second of Init.</summary>
        ViewItemUserControl Panel(int index, bool pastFirstSecond)
        {
            // Builds the panel through the plug-in's manager, as the workspace would, and takes
            // index 0 for the compare panel and index 1 for the attribute panel. With
            // pastFirstSecond set, the 1100 ms sleep runs 100 ms beyond the second after Init in
            // which the panel drops a message, so the test's next Send is shown.
            ViewItemUserControl panel = Definition.ViewItemPlugins[index].GenerateViewItemManager().GenerateViewItemUserControl();
            panel.Init();
            _panels.Add(panel);
            if (pastFirstSecond)
            {
                Thread.Sleep(1100);
            }
            return panel;
        }

        public List<Message> Receive(string messageId)
        {
            List<Message> received = new List<Message>();
            // The callback runs on the sending thread, so adds are locked; a test that reads the
            // list while messages may still arrive should lock it too. The registration is kept
            // for Dispose.
            _receivers.Add(EnvironmentManager.Instance.RegisterReceiver((message, destination, sender) =>
            {
                lock (received)
                {
                    received.Add(message);
                }
                return null;
            }, new MessageIdFilter(messageId)));
            return received;
        }

        public static void Send(string messageId, object data)
        {
            // Destination and sender are null. The stub calls the matching receivers before
            // SendMessage returns, so tests assert straight after Send.
            EnvironmentManager.Instance.SendMessage(new Message(messageId, data));
        }

        /// <summary>A frame file appearing in the device's folder at once, as a move makes it.</summary>
        public static void Drop(Item metadata, string frame)
        {
            string folder = metadata.Properties[MetadataLiveSource.FolderProperty];
            string temporary = Path.Combine(folder, Guid.NewGuid() + ".tmp");
            File.WriteAllText(temporary, frame);
            // The live source polls for *.xml files every 100 ms and reads each new one only once.
            // The frame is therefore written under a .tmp name the source ignores and then
            // renamed, so a half-written file is never read.
            File.Move(temporary, Path.ChangeExtension(temporary, ".xml"));
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Polls every 20 ms; if the condition is still false after ten seconds, the assertion
            // fails the test with "timed out".
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }

        public static string Text(Control root, string name)
        {
            // Searches all descendants; Single throws when no control, or more than one, has this
            // name.
            return root.Controls.Find(name, true).Single().Text;
        }

        public static Image Picture(Control root, string name)
        {
            // The cast throws if the named control is not a PictureBox.
            return ((PictureBox)root.Controls.Find(name, true).Single()).Image;
        }

        public void Dispose()
        {
            // Panels, receivers and viewers close first, then the background plug-in (only if
            // still running), then its static handle, then the folders, the shared items and the
            // definition.
            _panels.ForEach(p => p.Close());
            _receivers.ForEach(r => EnvironmentManager.Instance.UnRegisterReceiver(r));
            _viewers.ForEach(v => v.Close());
            if (_started)
            {
                StopBackground();
            }
            BeltaBexBackgroundPlugin.StopHandle();
            // Only items made by Metadata() carry a folder property; each folder is deleted
            // together with the frames in it.
            foreach (Item item in Configuration.Instance.Items)
            {
                string folder;
                if (item.Properties.TryGetValue(MetadataLiveSource.FolderProperty, out folder))
                {
                    Directory.Delete(folder, true);
                }
            }
            // Emptying the shared list keeps this test's items out of the next test's GetItem and
            // GetItems.
            Configuration.Instance.Items.Clear();
            Definition.Close();
        }
    }

    /// <summary>Metadata frames as the device writes them.</summary>
    public static class Frames
    {
        /// <summary>
        /// Fully opaque, so a pixel read back from a decoded picture can be compared for equality
        /// with these colors.
        /// </summary>
        public static readonly Color SceneColor = Color.FromArgb(255, 200, 0, 0);
        public static readonly Color EnrolledColor = Color.FromArgb(255, 0, 0, 200);
        /// <summary>
        /// The same instant as the UtcTime attribute that Stream writes into every frame; tests
        /// convert it to local time to match what the forms show.
        /// </summary>
        public static readonly DateTime UtcTime = new DateTime(2026, 12, 14, 8, 30, 0, DateTimeKind.Utc);

        /// <summary>
        /// Each PNG is encoded once and reused in every frame.
        /// </summary>
        static readonly string Scene = Png(SceneColor);
        static readonly string Enrolled = Png(EnrolledColor);

        /// <summary>One face an object, aged 0, 1, 2 and so on.</summary>
        public static string Detection(int faces, string beard = "False", string glasses = "False", string mask = "False")
        {
            // Detection(3) gives three objects whose faces have ages 0, 1 and 2, each carrying the
            // scene picture. Beard, glasses and mask are pasted into the XML as given, so tests
            // can pass texts other than True or False.
            return Stream(faces, age => "<ImageDataBase64>" + Scene + "</ImageDataBase64>" + Face(age, beard, glasses, mask, ""));
        }

        public static string Compare(int faces, string beard = "False", string glasses = "False", string mask = "False")
        {
            // Each object carries the enrolled picture first and the scene picture second, then a
            // face with the same fixed person fields and a Confidence of 87.
            return Stream(faces, age => "<ImageDataBase64>" + Enrolled + "</ImageDataBase64><ImageDataBase64>" + Scene + "</ImageDataBase64>" +
                Face(age, beard, glasses, mask, "<Name>Jan Novak</Name><ID>A1234567</ID><CertificateType>Passport</CertificateType><Birthday>1981-03-02</Birthday>" +
                    "<Country>Czechia</Country><Province>Bohemia</Province><City>Prague</City><HomeAddress>1 Long Street</HomeAddress>" +
                    "<GroupName>Staff</GroupName><Confidence>87</Confidence><Comment>Night shift</Comment>"));
        }

        public static T Parse<T>(string frame)
        {
            // Deserializes into the plug-in's MetadataStream types, which the tests then send as
            // message data.
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(frame));
        }

        static string Face(int age, string beard, string glasses, string mask, string person)
        {
            // The person fields go after Beard inside HumanFace; detections pass an empty string.
            return "<HumanFace><Age>" + age + "</Age><Gender>Female</Gender><Emotion>Smile</Emotion><Glasses>" + glasses + "</Glasses><Mask>" + mask +
                "</Mask><Beard>" + beard + "</Beard>" + person + "</HumanFace>";
        }

        static string Stream(int faces, Func<int, string> appearance)
        {
            // Every object sits in one Frame under the ONVIF schema namespace; faces of 0 gives an
            // empty Frame.
            return "<MetadataStream xmlns=\"http://www.onvif.org/ver10/schema\"><VideoAnalytics><Frame UtcTime=\"2026-12-14T08:30:00Z\">" +
                string.Concat(Enumerable.Range(0, faces).Select(age => "<Object><Appearance>" + appearance(age) + "</Appearance></Object>")) +
                "</Frame></VideoAnalytics></MetadataStream>";
        }

        static string Png(Color color)
        {
            // A 4 by 4 bitmap filled with one color. The Graphics is disposed before Save so the
            // fill is finished, and the PNG bytes become the Base64 text for ImageDataBase64.
            using (Bitmap bitmap = new Bitmap(4, 4))
            using (MemoryStream stream = new MemoryStream())
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(color);
                }
                bitmap.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
