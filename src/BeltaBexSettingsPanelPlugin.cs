/*
 * Settings panel plugin titled "TelneNix" that owns the camera-picker control and the chosen
 * camera FQIDs. GenerateUserControl creates the control with a reference back to this plugin, and
 * CloseUserControl relies on that control. CloseUserControl pulls the picker's selection into
 * SelectedFQID and hands it to the background plugin's static fields, together with an update
 * flag. It then sends a face-recognition search command to the first camera in the background
 * plugin's list, if there is one.
 */
using System;
using VideoOS.Platform;
using VideoOS.Platform.Client;

namespace BeltaBex.Client
{
    public class BeltaBexSettingsPanelPlugin : SettingsPanelPlugin
    {
        private System.Windows.Controls.UserControl _userControl;

        private VideoOS.Platform.FQID[] _selectedFQID;
        public VideoOS.Platform.FQID[] SelectedFQID
        {
            get { return _selectedFQID; }
            set { this._selectedFQID = value; }
        }
        public override Guid Id
        {
            get { return BeltaBexDefinition.BeltaBexSettingsPanel; }
        }

        public override string Title
        {
            get { return "TelneNix"; }
        }

        public override void Close()
        {

        }

        public override void CloseUserControl()
        {
            var settingsPanelControl = _userControl as BeltaBexSettingsPanelControl;
            settingsPanelControl.SelectedOK();

            BeltaBex.Background.BeltaBexBackgroundPlugin.SelectedFQIDNeedUpdate = this.SelectedFQID;
            BeltaBex.Background.BeltaBexBackgroundPlugin._bNeedUpdateFQID = true;

            _userControl = null;

            VideoOS.Platform.Messaging.DriverCommandData driverCommand = new VideoOS.Platform.Messaging.DriverCommandData();
            driverCommand.Command = "SearchFaceRecognitionData";
            driverCommand.Parameter = "{startTime:54851452,endTime:899588554}";
            // SyncObject is the first entry's camera, or null when the background list is empty.
            // The message is sent only when that list has at least one entry, and it goes to that
            // camera's FQID.
            driverCommand.SyncObject = BeltaBex.Background.BeltaBexBackgroundPlugin._lstSelectInfo.Count > 0 ?
            BeltaBex.Background.BeltaBexBackgroundPlugin._lstSelectInfo[0]._selectCamera : null;
            if (BeltaBex.Background.BeltaBexBackgroundPlugin._lstSelectInfo.Count > 0)
            {
                FQID fqid = BeltaBex.Background.BeltaBexBackgroundPlugin._lstSelectInfo[0]._selectCamera.FQID;
                EnvironmentManager.Instance.SendMessage(new VideoOS.Platform.Messaging.Message(VideoOS.Platform.Messaging.MessageId.Control.DriverCommand, driverCommand), fqid);
            }
        }

        public override System.Windows.Controls.UserControl GenerateUserControl()
        {
            this._userControl = new BeltaBexSettingsPanelControl(this);
            return this._userControl;
        }

        public override void Init()
        {
            this.LoadProperties(true);
        }

        /// <summary>
        /// Always reports success with an empty error message once properties are saved.
        /// </summary>
        public override bool TrySaveChanges(out string errorMessage)
        {
            this.SaveProperties(true);
            errorMessage = string.Empty;
            return true;
        }
    }
}
