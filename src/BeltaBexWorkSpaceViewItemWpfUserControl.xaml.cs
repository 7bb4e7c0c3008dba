/*
 * WPF view item that charts two series and updates them from plugin messages. Init registers a
 * receiver, and Close removes that registration. Each PeopleCountData received replaces the item
 * sources of both series and sets their titles and the X-axis title. Clicks and double clicks are
 * passed on as the base class's events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using VideoOS.Platform;
using VideoOS.Platform.Client;

namespace BeltaBex.Client
{
    public partial class BeltaBexWorkSpaceViewItemWpfUserControl : ViewItemWpfUserControl
    {
        #region property declaration
        public ObservableCollection<KeyValuePair<string, int>> peopleInList { get; set; }
        public ObservableCollection<KeyValuePair<string, int>> peopleOutList { get; set; }

        private List<ObservableCollection<KeyValuePair<string, int>>> peopleAllList = new List<ObservableCollection<KeyValuePair<string, int>>>();
        #endregion
        private List<object> _messageRegistrationObjects = new List<object>();

        public BeltaBexWorkSpaceViewItemWpfUserControl()
        {
            InitializeComponent();
            // The X axis starts with a zero range until data arrives.
            axisX.Maximum = 0;
            axisX.Minimum = 0;
        }

        public override void Init()
        {
            // The registration is stored so Close can unregister it.
            _messageRegistrationObjects.Add(VideoOS.Platform.EnvironmentManager.Instance.RegisterReceiver(SearchPeopleCountReceiver, new VideoOS.Platform.Messaging.MessageIdFilter(BeltaBexDefinition.FaceRecognitionCompareData)));

        }
        public override void Close()
        {
            foreach (object obj in _messageRegistrationObjects)
            {
                VideoOS.Platform.EnvironmentManager.Instance.UnRegisterReceiver(obj);
            }
            _messageRegistrationObjects.Clear();
        }

        public override bool ShowToolbar
        {
            get { return false; }
        }

        private void ViewItemWpfUserControl_ClickEvent(object sender, EventArgs e)
        {
            FireClickEvent();
        }

        private void ViewItemWpfUserControl_DoubleClickEvent(object sender, EventArgs e)
        {
            FireDoubleClickEvent();
        }

        private object SearchPeopleCountReceiver(VideoOS.Platform.Messaging.Message message, FQID sender, FQID related)
        {
            // Data of any other type, or null, is dropped without touching the chart.
            PluginInternalData.PeopleCountData data = message.Data as PluginInternalData.PeopleCountData;
            if (data == null)
            {
                return null;
            }
            try
            {
                // Entry 0 feeds the first series and entry 1 the second. If reading entry 1
                // throws, the first series has already been updated and the catch below logs the
                // error.
                inLineSerie.ItemsSource = data._peopleAllList[0];
                outLineSerie.ItemsSource = data._peopleAllList[1];
                // A positive residence time labels the series by dwell time; for example, 30 gives
                // "Residence Time < 30s" and "Residence Time >= 30s". Zero or a negative value
                // falls back to Enter and Exit.
                if (data._residenceTime > 0)
                {
                    inLineSerie.Title = "Residence Time < " + data._residenceTime + "s";
                    outLineSerie.Title = "Residence Time >= " + data._residenceTime + "s";
                }
                else
                {
                    inLineSerie.Title = "Enter";
                    outLineSerie.Title = "Exit";

                }
                axisX.Title = data._axisXTitle;
            }
            catch (Exception e)
            {
                // Failures are logged as errors, and the receiver still returns null, so the
                // exception goes no further than this method.
                VideoOS.Platform.EnvironmentManager.Instance.Log(true, "BeltaBex people count view item", "Chart not updated: " + e.Message);
            }
            return null;

        }
    }
}
