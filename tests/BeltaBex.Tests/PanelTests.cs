/*
 * xUnit tests that drive the plug-in's attribute and compare panels and its background plug-in
 * through Host. Each test builds a Host in a using block, opens panels, and sends detection or
 * compare streams parsed from Frames. It then checks the controls the panels add, the shared
 * History lists, the details forms or the alarm client. Panels are opened past their first second
 * unless a test is about that second. The last two tests start the background plug-in and transmit
 * new-event messages over the master server's message communication.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using BeltaBex.Client;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Proxy.AlarmClient;
using Xunit;
using Compare = BeltaBex.DeviceMessageXML.FaceRecognitionCompareMetadata.MetadataStream;
using Detection = BeltaBex.DeviceMessageXML.FaceRecognitionDetectionMetadata.MetadataStream;
using History = BeltaBex.Client.PluginInternalData.FaceRecognitionHistoricalData;

namespace BeltaBex.Tests
{
    public class PanelTests
    {
        /// <summary>
        /// The frame's UTC time in local time, formatted as the forms show it, so the expected text
        /// follows the machine's time zone.
        /// </summary>
        static readonly string LocalTime = Frames.UtcTime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");

        [Fact]
        public void AttributePanelShowsADetectionWhoseBoxOpensItsDetails()
        {
            using (Host host = new Host())
            {
                ViewItemUserControl panel = host.AttrPanel();
                // Detection(1) gives one face, aged 0, with every attribute False.
                Host.Send(BeltaBexDefinition.FaceRecognitionDetectionData, Frames.Parse<Detection>(Frames.Detection(1)));

                // Single fails unless exactly one control was added, and IsType fails unless it is
                // exactly this box type.
                BeltaBexAttrGroupBox box = Assert.IsType<BeltaBexAttrGroupBox>(panel.Controls.Cast<System.Windows.Forms.Control>().Single());
                PluginInternalData.FaceRecognitionDetectionData data = History.faceDetectionData.Single();
                // Same rather than Equal: the box shows the very Image kept in history, not a
                // copy.
                Assert.Same(data.sceneImage, Host.Picture(box, "attrPtb"));
                Assert.Equal(Frames.SceneColor, data.sceneImage.GetPixel(1, 1));

                BeltaBexAttrForm form = new BeltaBexAttrForm();
                form.initData(data);
                // False attributes read as No, and the time is LocalTime.
                Assert.Equal(new[] { "0", "Smile", "Female", "No", "No", "No", LocalTime },
                    new[] { "ageValLbl", "expressionValLbl", "genderValLbl", "beardValLbl", "glassesValLbl", "maskValLbl", "timeLbl" }.Select(name => Host.Text(form, name)));
                Assert.Same(data.sceneImage, Host.Picture(form, "attrDetailPbx"));
            }
        }

        [Fact]
        public void ComparePanelShowsBothPicturesAndTheMatchDetails()
        {
            using (Host host = new Host())
            {
                ViewItemUserControl panel = host.ComparePanel();
                Host.Send(BeltaBexDefinition.FaceRecognitionCompareData, Frames.Parse<Compare>(Frames.Compare(1)));

                BeltaBexCompareOverviewGroupBox box = Assert.IsType<BeltaBexCompareOverviewGroupBox>(panel.Controls.Cast<System.Windows.Forms.Control>().Single());
                PluginInternalData.FaceRecognitionCompareData data = History.faceCompareData.Single();
                // The scene picture, second in the frame, goes to recognitionPtb; the enrolled
                // picture, first, goes to databasePtb.
                Assert.Equal(Frames.SceneColor, ((Bitmap)Host.Picture(box, "recognitionPtb")).GetPixel(1, 1));
                Assert.Equal(Frames.EnrolledColor, ((Bitmap)Host.Picture(box, "databasePtb")).GetPixel(1, 1));
                // The database picture must end at the right edge of the box's display area.
                Assert.Equal(box.DisplayRectangle.Right, box.Controls.Find("databasePtb", false).Single().Right);

                BeltaBexCompareDetailsForm form = new BeltaBexCompareDetailsForm();
                form.initData(data);
                // The expected birthday goes through ToLocalTime, which treats this Unspecified
                // value as UTC, so in time zones behind UTC it is a day earlier. A Confidence of
                // 87 shows as 87%.
                Assert.Equal(new[] { "Jan Novak", "A1234567", "Passport", new DateTime(1981, 3, 2).ToLocalTime().ToString("yyyy-MM-dd"), "Czechia", "Bohemia", "Prague", "1 Long Street", "Staff", "Night shift", "87%", LocalTime, "Female" },
                    new[] { "nameValLbl", "IDNumberValLbl", "IDTypeValLbl", "birthdayValLbl", "regionValLbl", "provinceValLbl", "cityValLbl", "addressValLbl", "faceDatabaseValLbl", "notesValLbl", "similarityValLbl", "dataTimeValLbl", "genderDBLbl" }.Select(name => Host.Text(form, name)));
                Assert.Same(data.sceneImage, Host.Picture(form, "attrDetailPbx"));
                Assert.Same(data.databaseImage, Host.Picture(form, "databaseImagePtb"));
            }
        }

        [Fact]
        public void PanelsKeepTheNewestFiftyDetectionsAndHundredMatchesAndDisposeTheDroppedBoxes()
        {
            using (Host host = new Host())
            {
                ViewItemUserControl attrPanel = host.AttrPanel(), comparePanel = host.ComparePanel();
                Host.Send(BeltaBexDefinition.FaceRecognitionDetectionData, Frames.Parse<Detection>(Frames.Detection(50)));
                Host.Send(BeltaBexDefinition.FaceRecognitionCompareData, Frames.Parse<Compare>(Frames.Compare(100)));
                // After 50 detections and 100 matches, each panel's first control is the oldest
                // box.
                System.Windows.Forms.Control oldestDetection = attrPanel.Controls[0], oldestMatch = comparePanel.Controls[0];
                Host.Send(BeltaBexDefinition.FaceRecognitionDetectionData, Frames.Parse<Detection>(Frames.Detection(1)));
                Host.Send(BeltaBexDefinition.FaceRecognitionCompareData, Frames.Parse<Compare>(Frames.Compare(1)));

                // Each panel is now one over its limit: 51 detections leave 50 and 101 matches
                // leave 100. The age-0 entry that came first is dropped and the new age-0 entry
                // goes last, giving ages 1 to 49 then 0, and 1 to 99 then 0.
                Assert.Equal(50, attrPanel.Controls.Count);
                Assert.Equal(Enumerable.Range(1, 49).Append(0), History.faceDetectionData.Select(d => d.age));
                Assert.Equal(100, comparePanel.Controls.Count);
                Assert.Equal(Enumerable.Range(1, 99).Append(0), History.faceCompareData.Select(d => d.age));
                // The removed boxes are disposed, not only taken off the panel.
                Assert.True(oldestDetection.IsDisposed);
                Assert.True(oldestMatch.IsDisposed);
            }
        }

        [Fact]
        public void APanelOpenedLaterShowsTheHistoryRecordedOnceByThePanelsOpen()
        {
            using (Host host = new Host())
            {
                // This panel skips the wait, but the next panel's 1100 ms sleep also carries it
                // past its first second, so both attribute panels take the messages.
                host.AttrPanel(false);
                host.AttrPanel();
                host.ComparePanel();
                Host.Send(BeltaBexDefinition.FaceRecognitionDetectionData, Frames.Parse<Detection>(Frames.Detection(2)));
                Host.Send(BeltaBexDefinition.FaceRecognitionCompareData, Frames.Parse<Compare>(Frames.Compare(3)));

                // A panel opened now, inside its own first second and after the sends, still shows
                // 2 and 3 boxes. It fills from History, and the two attribute panels that both
                // received the message recorded it once, not twice.
                Assert.Equal(2, host.AttrPanel(false).Controls.Count);
                Assert.Equal(3, host.ComparePanel(false).Controls.Count);
            }
        }

        [Fact]
        public void OnlyTheFirstMessageWithinASecondOfInitIsDropped()
        {
            using (Host host = new Host())
            {
                ViewItemUserControl attrPanel = host.AttrPanel(false), comparePanel = host.ComparePanel(false);
                // Both rounds arrive within the panels' first second, yet only the first message
                // of each kind is dropped, leaving one box each.
                for (int i = 0; i < 2; i++)
                {
                    Host.Send(BeltaBexDefinition.FaceRecognitionDetectionData, Frames.Parse<Detection>(Frames.Detection(1)));
                    Host.Send(BeltaBexDefinition.FaceRecognitionCompareData, Frames.Parse<Compare>(Frames.Compare(1)));
                }

                Assert.Equal(1, attrPanel.Controls.Count);
                Assert.Equal(1, comparePanel.Controls.Count);
            }
        }

        [Fact]
        public void OnlyFalseReadsAsNoAndTheConfidenceGetsAPercentSign()
        {
            using (Host host = new Host())
            {
                host.AttrPanel();
                host.ComparePanel();
                // Beard is "False", glasses is "false" and mask is empty.
                Host.Send(BeltaBexDefinition.FaceRecognitionDetectionData, Frames.Parse<Detection>(Frames.Detection(1, "False", "false", "")));
                Host.Send(BeltaBexDefinition.FaceRecognitionCompareData, Frames.Parse<Compare>(Frames.Compare(1, "False", "false", "")));

                PluginInternalData.FaceRecognitionDetectionData detection = History.faceDetectionData.Single();
                PluginInternalData.FaceRecognitionCompareData match = History.faceCompareData.Single();
                // Only the exact text False gives false; a different case or an empty text gives
                // true.
                Assert.Equal(new[] { false, true, true }, new[] { detection.beard, detection.glasses, detection.mask });
                Assert.Equal(new[] { false, true, true }, new[] { match.beard, match.glasses, match.mask });
                Assert.Equal("87%", match.similarity);
            }
        }

        [Fact]
        public void MessagesOfAnotherDataTypeAreIgnored()
        {
            using (Host host = new Host())
            {
                ViewItemUserControl attrPanel = host.AttrPanel(), comparePanel = host.ComparePanel();
                // Each message id carries the other stream type, and neither panel adds anything.
                Host.Send(BeltaBexDefinition.FaceRecognitionDetectionData, Frames.Parse<Compare>(Frames.Compare(1)));
                Host.Send(BeltaBexDefinition.FaceRecognitionCompareData, Frames.Parse<Detection>(Frames.Detection(1)));

                Assert.Equal(0, attrPanel.Controls.Count + comparePanel.Controls.Count);
            }
        }

        [Fact]
        public void NewEventsReachTheirServersAlarmClientEightHoursLaterWhileTheBackgroundPluginRuns()
        {
            using (Host host = new Host())
            {
                host.StartBackground();
                // Used without a null check, so the test relies on the server's communication
                // having been started by the time StartBackground returns.
                MessageCommunication communication = MessageCommunicationManager.Get(Host.Server);
                // The client dictionary is static, so a new manager returns the same AlarmClient
                // the plug-in gets for this server.
                AlarmClient alarmClient = (AlarmClient)new AlarmClientManager().GetAlarmClient(Host.Server);
                // The timestamp is two o'clock with DateTimeKind Unspecified; the source is a new
                // camera item.
                BaseEvent ev = new BaseEvent { EventHeader = new EventHeader { Source = new EventSource { FQID = host.Camera().FQID }, Timestamp = new DateTime(2026, 12, 14, 2, 0, 0) } };

                // The stub delivers synchronously, so by the next line the plug-in has handled the
                // collection: the event is the alarm client's last, and its timestamp has moved
                // eight hours, from 2:00 to 10:00.
                communication.TransmitMessage(new Message(MessageId.Server.NewEventsIndication, new Collection<BaseEvent> { ev }), null, null);
                Assert.Same(ev, alarmClient.Events.Last());
                Assert.Equal(new DateTime(2026, 12, 14, 10, 0, 0), ev.EventHeader.Timestamp);

                host.StopBackground();
                // Once the background plug-in is stopped, the same message leaves the already
                // shifted timestamp at 10:00.
                communication.TransmitMessage(new Message(MessageId.Server.NewEventsIndication, new Collection<BaseEvent> { ev }), null, null);
                Assert.Equal(new DateTime(2026, 12, 14, 10, 0, 0), ev.EventHeader.Timestamp);
            }
        }

        [Fact]
        public void AnEventMessageWhoseDataIsNotACollectionIsLeftAlone()
        {
            using (Host host = new Host())
            {
                host.StartBackground();
                AlarmClient alarmClient = (AlarmClient)new AlarmClientManager().GetAlarmClient(Host.Server);
                // Counted first, because the alarm client is shared across tests and may already
                // hold earlier events.
                int count = alarmClient.Events.Count;
                BaseEvent ev = new BaseEvent { EventHeader = new EventHeader { Source = new EventSource { FQID = host.Camera().FQID } } };

                // The Data is a lone BaseEvent rather than a Collection, and the alarm client
                // gains nothing.
                MessageCommunicationManager.Get(Host.Server).TransmitMessage(new Message(MessageId.Server.NewEventsIndication, ev), null, null);
                Assert.Equal(count, alarmClient.Events.Count);
            }
        }
    }
}
