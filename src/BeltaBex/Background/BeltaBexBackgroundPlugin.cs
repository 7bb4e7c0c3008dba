/*
 * Runs a background thread in the Smart Client that pairs selected cameras with their related
 * metadata devices and starts a GetMetadataSession for each open image viewer showing one of those
 * cameras. Separately, it forwards the server's new-event messages to per-server alarm clients.
 * Other code sets a pending FQID array and a flag, and the loop in Run picks them up each second:
 * it stops all sessions, rebuilds _lstSelectInfo and calls StartHandle. Viewer open and close
 * handlers, StartHandle, StopHandle and the rebuild all work under the lock on
 * _activeImageViewerAddOns. Close disposes the _messageCommunication that Init obtains, so Init
 * must run first.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;
using System.Collections.ObjectModel;
using VideoOS.Platform.Proxy.AlarmClient;
using VideoOS.Platform.Client;
using BeltaBex.Client;
using VideoOS.Platform.Metadata;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Controls.DataVisualization;

namespace BeltaBex.Background
{
    public class BeltaBexBackgroundPlugin :  BackgroundPlugin
    {
        /// <summary>
        /// Single shared instance; the static SelectedFQID and SelectedFQIDNeedUpdate properties
        /// read and write this instance's fields.
        /// </summary>
        static BeltaBexBackgroundPlugin _instance = new BeltaBexBackgroundPlugin();
        public static BeltaBexBackgroundPlugin Instance { get { return _instance; } }
        bool _stop;
        Thread _thread = null;

        /// <summary>
        /// Camera/metadata pairs built by Run, read by StartHandle and NewImageViewerControlEvent
        /// to match viewers by camera ObjectId, and emptied by StopHandle.
        /// </summary>
        static public List<ItemInfo> _lstSelectInfo = new List<ItemInfo>();
        private FQID[] _selectedFQID = null;
        /// <summary>
        /// Pending selection that Run copies into _selectedFQID when _bNeedUpdateFQID is set, so
        /// assign this before setting the flag.
        /// </summary>
        private FQID[] _selectedFQIDNeedUpdate = null;
        static public List<GetMetadataSession> _lstGetMDSession = new List<GetMetadataSession>();
        private static List<ImageViewerAddOn> _activeImageViewerAddOns = new List<ImageViewerAddOn>();
        /// <summary>
        /// True from StartHandle until the next StopHandle; while false, a newly opened viewer is
        /// only registered and gets no session until StartHandle runs.
        /// </summary>
        private static bool _bStartGetMetadata = false;
        /// <summary>
        /// Set by other code to ask Run to rebuild the pairs; Run clears it once the rebuild is
        /// done.
        /// </summary>
        public static bool _bNeedUpdateFQID = false;
        public static FQID[] SelectedFQID
        {
            get { return Instance._selectedFQID; }
            set { Instance._selectedFQID = value; }
        }
        public static FQID[] SelectedFQIDNeedUpdate
        {
            get { return Instance._selectedFQIDNeedUpdate; }
            set { Instance._selectedFQIDNeedUpdate = value; }
        }

        public override Guid Id
        {
            get
            {
                return BeltaBexDefinition.BeltaBexBackgroundPlugin;
            }
        }

        public override string Name
        {
            get
            {
                return "BeltaBex BackgroundPlugin";
            }
        }

        public override void Init()
        {
            // Must be false before the thread starts, or the do-while loop would end after its
            // first pass.
            _stop = false;

            _thread = new Thread(Run);
            _selectedFQID = null;
            _selectedFQIDNeedUpdate = null;
            _thread.Name = "BeltaBex Background Thread";

            // Start must precede Get for the master site's server, and _messageCommunication must
            // be set before subscribeEvents registers a filter on it.
            MessageCommunicationManager.Start(EnvironmentManager.Instance.MasterSite.ServerId);
            _messageCommunication = MessageCommunicationManager.Get(EnvironmentManager.Instance.MasterSite.ServerId);

            subscribeEvents();
            _thread.Start();
        }

        /// <summary>
        /// The loop notices _stop only after its current sleep, so it ends up to 1000 ms later and
        /// then stops the sessions and unhooks the viewer event on its own thread.
        /// </summary>
        public override void Close()
        {
            // The filter is removed before the MessageCommunication it was registered on is
            // disposed.
            unSubscribeEvents();
            _messageCommunication.Dispose();

            _stop = true;
        }

        public override List<EnvironmentType> TargetEnvironments
        {
            get
            {
                List<EnvironmentType> list = new List<EnvironmentType>();
                list.Add(EnvironmentType.SmartClient);
                return list;
            }
        }

        /// <summary>
        /// The thread starts here
        /// </summary>
        private void Run()
        {
            // Hooked on the worker thread before the loop, so viewers opened from then on join
            // _activeImageViewerAddOns; it is unhooked after the loop ends.
            ClientControl.Instance.NewImageViewerControlEvent += new ClientControl.NewImageViewerControlHandler(NewImageViewerControlEvent);
            

            EnvironmentManager.Instance.Log(false, "BeltaBex background thread", "Now starting...");
            do
            {
                if (_bNeedUpdateFQID)
                {
                    // Under the viewer list's lock, so viewers opening or closing on the UI thread
                    // never see the pairs and sessions half rebuilt.
                    lock (_activeImageViewerAddOns)
                    {
                        // Stops every session, clears the old pairs and turns _bStartGetMetadata
                        // off. The lock is re-entrant, so StopHandle and StartHandle taking it
                        // again on this thread do not block.
                        StopHandle();
                       _selectedFQID = _selectedFQIDNeedUpdate;                  
                        int getMDCount = 0;
                        if (_selectedFQID != null && _selectedFQID.LongLength>0)
                        {
                            foreach(FQID fqid in _selectedFQID)
                            {
                                // Each related item of Kind.Metadata becomes one ItemInfo pairing
                                // the camera item with it; for example, camera A with two metadata
                                // devices and camera B with none give two entries and getMDCount
                                // 2.
                                List<Item> lstMD = Configuration.Instance.GetItem(fqid).GetRelated();
                                if (lstMD != null && lstMD.Count>0)
                                {
                                    foreach(Item item in lstMD)
                                    {
                                         if(item.FQID.Kind == Kind.Metadata)
                                        {
                                            ItemInfo info = new ItemInfo();
                                            info.setItem(Configuration.Instance.GetItem(fqid), item);
                                            _lstSelectInfo.Add(info);
                                            getMDCount++;
                                        }
                                    }
                                }
                            }
                            // With no pairs, StartHandle is skipped and _bStartGetMetadata stays
                            // false from StopHandle.
                            if (getMDCount > 0)
                            {
                                StartHandle();
                            }
                        }
                    }
                    _bNeedUpdateFQID = false;
                }
                // StartHandle clears a pending PluginInternalData.selectInfo only when it hands it
                // to a viewer, so with no viewers open this calls StartHandle on every pass until
                // one appears.
                if(PluginInternalData.selectInfo!=null)
                {
                    StartHandle();
                }
                Thread.Sleep(1000);
            }
            while (!_stop);

            StopHandle();
            ClientControl.Instance.NewImageViewerControlEvent -= new ClientControl.NewImageViewerControlHandler(NewImageViewerControlEvent);

            EnvironmentManager.Instance.Log(false, "BeltaBex background thread", "Now stopping...");
            _thread = null;
        }
        /// <summary>
        /// The viewer is always registered and hooked for close. If metadata handling is on, it
        /// first takes any pending selectInfo, clearing it so no other viewer gets it, then gets
        /// one session for the first pair whose camera ObjectId equals its own.
        /// </summary>
        void NewImageViewerControlEvent(ImageViewerAddOn imageViewerAddOn)
        {
            lock (_activeImageViewerAddOns)
            {
                imageViewerAddOn.CloseEvent += new EventHandler(ImageViewerAddOn_CloseEvent);
                _activeImageViewerAddOns.Add(imageViewerAddOn);
                if(!_bStartGetMetadata)
                {
                    return;
                }
                if(PluginInternalData.selectInfo!=null)
                {
                    GetMetadataSession session = new GetMetadataSession(PluginInternalData.selectInfo, imageViewerAddOn);
                    _lstGetMDSession.Add(session);
                    session.StartGetMetadata();
                    PluginInternalData.selectInfo = null;
                }
                foreach(ItemInfo info in _lstSelectInfo)
                {
                    if (imageViewerAddOn.CameraFQID != null && imageViewerAddOn.CameraFQID.ObjectId != Guid.Empty && info._selectCamera.FQID != null && imageViewerAddOn.CameraFQID.ObjectId == info._selectCamera.FQID.ObjectId)
                    {
                        GetMetadataSession session = new GetMetadataSession(info, imageViewerAddOn);
                        _lstGetMDSession.Add(session);
                        session.StartGetMetadata();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Stops each session bound to this viewer whose camera ObjectId matches the viewer's;
        /// stopped sessions stay in _lstGetMDSession until StopHandle clears it.
        /// </summary>
        void ImageViewerAddOn_CloseEvent(object sender, EventArgs e)
        {
            ImageViewerAddOn imageViewerAddOn = sender as ImageViewerAddOn;
            if (imageViewerAddOn != null)
            {
                lock (_activeImageViewerAddOns)
                {
                    foreach (GetMetadataSession session in _lstGetMDSession)
                    {
                        if (imageViewerAddOn.CameraFQID != null && imageViewerAddOn.CameraFQID.ObjectId != Guid.Empty &&
                            session._selectInfo._selectCamera.FQID != null &&
                            imageViewerAddOn.CameraFQID.ObjectId == session._selectInfo._selectCamera.FQID.ObjectId && imageViewerAddOn == session._activeImageViewerAddOn)
                        {
                            session.StopGetMetadata();
                        }
                    }
                }
                // A new delegate with the same target and method removes the one added in
                // NewImageViewerControlEvent.
                imageViewerAddOn.CloseEvent -= new EventHandler(ImageViewerAddOn_CloseEvent);
                lock (_activeImageViewerAddOns)
                {
                    if (_activeImageViewerAddOns.Contains(imageViewerAddOn))
                    {
                        _activeImageViewerAddOns.Remove(imageViewerAddOn);
                    }
                }
            }
        }
        /// <summary>
        /// Each viewer gets at most one session from _lstSelectInfo, taken from the first matching
        /// entry, even when its camera has several metadata devices or already has that session.
        /// </summary>
        public static void StartHandle()
        {
            lock (_activeImageViewerAddOns)
            {
                _bStartGetMetadata = true;
                foreach (ImageViewerAddOn imageViewerAddOn in _activeImageViewerAddOns)
                {
                    // False when a session already exists for this viewer with a pair still in
                    // _lstSelectInfo, so repeated StartHandle calls from Run start no duplicates
                    // for it.
                    bool bStart = !_lstGetMDSession.Exists(s => s._activeImageViewerAddOn == imageViewerAddOn && _lstSelectInfo.Contains(s._selectInfo));
                    foreach (ItemInfo info in _lstSelectInfo)
                    {
                        if (imageViewerAddOn.CameraFQID != null && imageViewerAddOn.CameraFQID.ObjectId != Guid.Empty && info._selectCamera.FQID != null && imageViewerAddOn.CameraFQID.ObjectId == info._selectCamera.FQID.ObjectId)
                        {
                            if (bStart)
                            {
                                GetMetadataSession session = new GetMetadataSession(info, imageViewerAddOn);
                                _lstGetMDSession.Add(session);
                                session.StartGetMetadata();
                                bStart = false;
                            }                       
                        }
                    }
                    // The pending selectInfo goes to the first viewer in the list and is then
                    // cleared, so later viewers get none.
                    if (PluginInternalData.selectInfo != null)
                    {
                        GetMetadataSession session = new GetMetadataSession(PluginInternalData.selectInfo, imageViewerAddOn);
                        _lstGetMDSession.Add(session);
                        session.StartGetMetadata();
                        PluginInternalData.selectInfo = null;
                    }
                }
            }
        }
        /// <summary>
        /// Called before each rebuild in Run and once after the loop ends.
        /// </summary>
        public static void StopHandle()
        {
            lock (_activeImageViewerAddOns)
            {
                _bStartGetMetadata = false;
                foreach (GetMetadataSession session in _lstGetMDSession)
                {
                    session.StopGetMetadata();
                }
                _lstGetMDSession.Clear();
                _lstSelectInfo.Clear();
            }
        }

        object eventObject = null;
        /// <summary>
        /// Does nothing while a filter is registered. The AlarmClientManager is created before the
        /// filter so the handler can look up clients from the first message.
        /// </summary>
        void subscribeEvents()
        {
            if (eventObject != null)
                return;
            _alarmClientManager = new AlarmClientManager();
            eventObject = _messageCommunication.RegisterCommunicationFilter(NewEventMessageHandler, new MessageIdFilter(MessageId.Server.NewEventsIndication));
        }
        void unSubscribeEvents()
        {
            if (eventObject != null)
            {
                _messageCommunication.UnRegisterCommunicationFilter(eventObject);
                eventObject = null;
            }
        }

        /// <summary>
        /// Ignores messages whose Data is not a Collection&lt;BaseEvent&gt; and returns null in
        /// every case. Each event's timestamp is moved 8 hours later before it goes to the alarm
        /// client for its source's server; an exception on one event shows a dialog and the loop
        /// continues with the next.
        /// </summary>
        private object NewEventMessageHandler(VideoOS.Platform.Messaging.Message message, FQID destination, FQID sender)
        {
            Collection<BaseEvent> baseEvents = message.Data as Collection<BaseEvent>;
            if (baseEvents == null)
            {
                return null;
            }
            foreach (BaseEvent ev in baseEvents)
            {
                try
                {
                    IAlarmClient alarmClient = LookupAlarmClient(ev.EventHeader.Source.FQID);
                    ev.EventHeader.Timestamp = ev.EventHeader.Timestamp.AddHours(8);
                    alarmClient.AddEvent(ev);
                }
                catch (Exception e)
                {
                    EnvironmentManager.Instance.ExceptionDialog("MessageHandler", e);
                }
            }
            return null;
        }

        /// <summary>
        /// Only the ServerId of the source FQID is used, giving one alarm client per server.
        /// </summary>
        private IAlarmClient LookupAlarmClient(FQID fqid)
        {
            return _alarmClientManager.GetAlarmClient(fqid.ServerId);
        }

        private AlarmClientManager _alarmClientManager = null;
        private MessageCommunication _messageCommunication = null;
    }
}
