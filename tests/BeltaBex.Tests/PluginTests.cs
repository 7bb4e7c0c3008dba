/*
 * Tests for the BeltaBex plugin, each run against a fresh Host inside a using block so it is
 * disposed when the test ends. They check which view items, workspace and layout the definition
 * registers, and the workspace's pane layout and notification handling. They also check how
 * selecting a camera and opening or closing viewers decides which metadata session feeds
 * face-recognition messages, and how live frames reach the compare and attribute panels. Several
 * asserts read the background plugin's static lists _lstGetMDSession and _lstSelectInfo directly,
 * so those lists are shared state between the plugin and the tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BeltaBex.Background;
using BeltaBex.Client;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;
using Xunit;

namespace BeltaBex.Tests
{
    public class PluginTests
    {
        /// <summary>
        /// Expected view item plugin ids, compared by equality with the ids the definition
        /// registers.
        /// </summary>
        static readonly Guid CompareViewItemId = new Guid("CCD3FD1E-FD65-4F3D-9012-1BE73D44D186");
        static readonly Guid AttrViewItemId = new Guid("CCD3FD1E-FD65-4F3D-9012-1BE73D44D187");

        [Fact]
        public void InitRegistersTheSharedBackgroundPluginViewItemsWorkspaceAndLayout()
        {
            using (Host host = new Host())
            {
                Assert.Same(BeltaBexBackgroundPlugin.Instance, host.Background);
                // Assert.Equal on sequences is order-sensitive, so this also fixes the order in
                // which the three view item plugins are registered.
                Assert.Equal(new[] { CompareViewItemId, AttrViewItemId, BeltaBexDefinition.BeltaBexWorkSpaceViewItemPluginId }, host.Definition.ViewItemPlugins.Select(p => p.Id));
                Assert.IsType<BeltaBexWorkSpacePlugin>(host.Definition.WorkSpacePlugins.Single());
                Assert.Equal(BeltaBexDefinition.BeltaBexViewLayoutId, host.Definition.ViewLayouts.Single().Id);
                Assert.NotNull(host.Definition.ViewLayouts.Single().Icon);
            }
        }

        [Fact]
        public void WorkspaceLaysOutThreePanesAndFollowsTheShownWorkspace()
        {
            using (Host host = new Host())
            {
                WorkSpacePlugin workSpace = host.Definition.WorkSpacePlugins.Single();
                workSpace.Init();
                try
                {
                    // Three full-height panes separated by 3-pixel gaps: 0+200+3 gives 203 for the
                    // middle pane, and 203+500+3 gives 706 for the right pane, for a total width
                    // of 906.
                    Assert.Equal(new[] { new Rectangle(0, 0, 200, 1000), new Rectangle(203, 0, 500, 1000), new Rectangle(706, 0, 200, 1000) }, workSpace.ViewAndLayoutItem.Layout);
                    // The workspace's own view item sits in the centre, with the compare view item
                    // on the left and the attribute view item on the right, matching the
                    // rectangles above.
                    Assert.Equal(new[] { CompareViewItemId, BeltaBexDefinition.BeltaBexWorkSpaceViewItemPluginId, AttrViewItemId }, workSpace.ViewAndLayoutItem.ViewItemPlugins.Values.Select(p => p.Id));

                    // A notification is set first so the next send can show that showing this
                    // workspace's own FQID clears it.
                    workSpace.Notification = "new faces";
                    Host.Send(MessageId.SmartClient.ShownWorkSpaceChangedIndication, new Item(new FQID(Host.Server, workSpace.Id, Guid.Empty), "TelneNix"));
                    Assert.Null(workSpace.Notification);

                    // Once another workspace is shown, a state change is no longer read.
                    Host.Send(MessageId.SmartClient.ShownWorkSpaceChangedIndication, "another workspace");
                    // Record.Exception returns null when the delegate does not throw, so this
                    // asserts that a state change with a null payload completes without an
                    // exception.
                    Assert.Null(Record.Exception(() => Host.Send(MessageId.SmartClient.WorkSpaceStateChangedIndication, null)));
                }
                finally
                {
                    // Close runs in finally so it happens even when an assertion above fails.
                    workSpace.Close();
                }
            }
        }

        [Fact]
        public void SelectedCameraShownInAViewerGetsASessionUntilTheViewerClosesOrTheSelectionChanges()
        {
            using (Host host = new Host())
            {
                Item metadataA = host.Metadata(), metadataB = host.Metadata();
                Item cameraA = host.Camera(metadataA), cameraB = host.Camera(metadataB);
                // Messages are collected into this list, and its count is the only signal the
                // tests wait on.
                List<Message> received = host.Receive(BeltaBexDefinition.FaceRecognitionDetectionData);
                host.StartBackground();
                ImageViewerAddOn viewerA = host.OpenViewer(cameraA);
                host.OpenViewer(cameraB);

                host.Select(cameraA);
                // Two viewers are open, but selecting cameraA yields exactly one session, bound to
                // cameraA's viewer.
                Assert.Same(viewerA, BeltaBexBackgroundPlugin._lstGetMDSession.Single()._activeImageViewerAddOn);
                // metadataB is dropped first, yet after both drops the count reaches only 1.
                Host.Drop(metadataB, Frames.Detection(1));
                Host.Drop(metadataA, Frames.Detection(1));
                Host.WaitFor(() => received.Count == 1);

                viewerA.Close();
                Host.Drop(metadataA, Frames.Detection(1));
                // The pause gives a late message time to arrive, so Assert.Single shows that
                // closing the viewer stopped delivery.
                System.Threading.Thread.Sleep(500);
                Assert.Single(received);

                host.OpenViewer(cameraA);
                // With both cameras viewable, changing the selection moves the single session to
                // cameraB.
                host.Select(cameraB);
                Assert.Equal(cameraB, BeltaBexBackgroundPlugin._lstGetMDSession.Single()._selectInfo._selectCamera);
                Host.Drop(metadataA, Frames.Detection(1));
                Host.Drop(metadataB, Frames.Detection(1));
                Host.WaitFor(() => received.Count == 2);
                // After the wait, the pause and recheck show that the metadataA frame added no
                // third message.
                System.Threading.Thread.Sleep(500);
                Assert.Equal(2, received.Count);
            }
        }

        [Fact]
        public void CameraWithTwoMetadataDevicesAndAnotherRelatedItemGivesTwoPairsAndOneSessionAViewer()
        {
            using (Host host = new Host())
            {
                Item first = host.Metadata(), second = host.Metadata();
                // The camera is related to two metadata items with another camera between them,
                // and only the metadata items become selection pairs, in their given order.
                Item camera = host.Camera(first, host.Camera(), second);
                host.StartBackground();
                host.Select(camera);
                Assert.Equal(new[] { first, second }, BeltaBexBackgroundPlugin._lstSelectInfo.Select(i => i._selectMetadata));

                host.OpenViewer(camera);
                // Opening a viewer gives the one session to the first pair.
                Assert.Equal(first, BeltaBexBackgroundPlugin._lstGetMDSession.Single()._selectInfo._selectMetadata);
            }
        }

        [Fact]
        public void ViewersOpenAndCloseWhileSessionsAreHandedOut()
        {
            using (Host host = new Host())
            {
                Item camera = host.Camera();
                host.StartBackground();
                for (int i = 0; i < 50; i++)
                {
                    // Fifty viewers are opened up front so that StartHandle has sessions to hand
                    // out while viewers churn.
                    host.OpenViewer(camera);
                }
                Exception error = null;
                System.Threading.Thread worker = new System.Threading.Thread(() =>
                {
                    try
                    {
                        for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end;)
                        {
                            BeltaBexBackgroundPlugin.StartHandle();
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception is kept and asserted on the test thread so that it fails
                        // the test there.
                        error = e;
                    }
                });
                worker.Start();
                // The main thread keeps opening and closing viewers for as long as the worker
                // runs, about one second.
                while (worker.IsAlive)
                {
                    ClientControl.Instance.OpenImageViewer(camera.FQID).Close();
                }
                Assert.Null(error);
            }
        }

        [Fact]
        public void LiveFramesReachTheirPanelsAndAFrameThatDoesNotParseIsSkipped()
        {
            using (Host host = new Host())
            {
                ViewItemUserControl comparePanel = host.ComparePanel(), attrPanel = host.AttrPanel();
                Item metadata = host.Metadata();
                Item camera = host.Camera(metadata);
                host.StartBackground();
                host.OpenViewer(camera);
                host.Select(camera);

                // A truncated stream is dropped first; the valid detection after it must still
                // reach the attribute panel.
                Host.Drop(metadata, "<MetadataStream");
                Host.Drop(metadata, Frames.Detection(1));
                Host.WaitFor(() => attrPanel.Controls.Count == 1);
                Assert.IsType<BeltaBexAttrGroupBox>(attrPanel.Controls[0]);

                Host.Drop(metadata, Frames.Compare(1));
                Host.WaitFor(() => comparePanel.Controls.Count == 1);
                Assert.IsType<BeltaBexCompareOverviewGroupBox>(comparePanel.Controls[0]);
                // The compare frame went only to the compare panel and added nothing to the
                // attribute panel.
                Assert.Equal(1, attrPanel.Controls.Count);
            }
        }
    }
}
