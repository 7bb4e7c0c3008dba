/*
 * Hosts a camera picker in the settings panel and keeps it in step with the plugin's SelectedFQID
 * array. On construction, the picker is limited to cameras, given the system-defined and
 * user-defined items to choose from, and pre-selected from the plugin. SelectedOK later writes the
 * picker's selection back to the plugin, and SetItemPick applies the plugin's array to the picker
 * again.
 */
using BeltaBex.Background;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.UI;

namespace BeltaBex.Client
{
    public partial class BeltaBexSettingsPanelControl : UserControl
    {
        private const string _propertyId = "aSettingId";
        private readonly BeltaBexSettingsPanelPlugin _plugin;

        private ItemPickerUserControl _itemPick;

        public BeltaBexSettingsPanelControl(BeltaBexSettingsPanelPlugin plugin)
        {

            _plugin = plugin;
            InitializeComponent();
            InitItemPick();
            ClientControl.Instance.RegisterUIControlForAutoTheming(this);

        }

        public void InitItemPick()
        {
            _itemPick = new ItemPickerUserControl();
            ClientControl.Instance.RegisterUIControlForAutoTheming(_itemPick);

            _itemPick.Init();

            _itemPick.KindFilter = new List<Guid> { Kind.Camera };
            _itemPick.ShowDisabledItems = true;
            List<Item> serverItems = Configuration.Instance.GetItems(ItemHierarchy.SystemDefined);
            _itemPick.ItemsToSelectFromServer = serverItems;
            List<Item> groupItems = Configuration.Instance.GetItems(ItemHierarchy.UserDefined);
            _itemPick.ItemsToSelectFromGroup = groupItems;

            _itemPick.CategoryUserSelectable = false;
            _itemPick.ServerTabVisible = false;
            _itemPick.KindUserSelectable = false;

            // A null or empty array leaves the picker's selection as Init left it. Each stored
            // FQID is looked up again through Configuration.
            if (_plugin.SelectedFQID != null && _plugin.SelectedFQID.Length > 0)
            {
                List<Item> selectList = new List<Item>();
                foreach (FQID fq in _plugin.SelectedFQID)
                {
                    selectList.Add(Configuration.Instance.GetItem(fq));
                }
                _itemPick.ItemsSelected = selectList;
            }

            // SCHost takes the picker as its child, and only then does the picker appear in the
            // panel.
            this.SCHost.Child = _itemPick;
        }

        public void SelectedOK()
        {
            // Replaces the plugin's array with a new one sized to the current selection. An empty
            // selection gives an empty, non-null array, and three selected cameras give a length-3
            // array in picker order.
            _plugin.SelectedFQID = new FQID[_itemPick.ItemsSelected.Count];
            for (int i = 0; i < _itemPick.ItemsSelected.Count; i++)
            {
                _plugin.SelectedFQID[i] = _itemPick.ItemsSelected[i].FQID;
            }
        }

        public void SetItemPick()
        {
            if (_plugin.SelectedFQID != null && _plugin.SelectedFQID.Length > 0)
            {
                List<Item> selectList = new List<Item>();
                foreach (FQID fq in _plugin.SelectedFQID)
                {
                    selectList.Add(Configuration.Instance.GetItem(fq));
                }
                _itemPick.ItemsSelected = selectList;
            }
        }
    }
}
