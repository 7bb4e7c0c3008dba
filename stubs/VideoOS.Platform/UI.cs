// Stand-in for the SDK's item picker (not to be had here): it keeps what it is given and what is
// selected.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VideoOS.Platform.UI
{
    public class ItemPickerUserControl : UserControl
    {
        public List<Guid> KindFilter { get; set; }
        public bool ShowDisabledItems { get; set; }
        public List<Item> ItemsToSelectFromServer { get; set; }
        public List<Item> ItemsToSelectFromGroup { get; set; }
        public bool CategoryUserSelectable { get; set; }
        public bool ServerTabVisible { get; set; }
        public bool KindUserSelectable { get; set; }
        public List<Item> ItemsSelected { get; set; } = new List<Item>();

        public void Init()
        {
        }
    }
}
