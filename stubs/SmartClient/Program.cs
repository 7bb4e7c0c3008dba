// Stand-in for the Smart Client (not to be had here): the shortest host that loads
// BeltaBexDefinition, fills the configuration from an items file, runs the background plug-ins and
// shows the plug-in's workspace in a window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using BeltaBex;
using BeltaBex.Background;
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;
using VideoOS.Platform.Live;

namespace SmartClient
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SmartClient.exe ITEMS.xml [CAMERA NAME ...]");
                return 2;
            }
            List<Item> cameras = LoadItems(args[0]);
            List<FQID> selected = new List<FQID>();
            for (int i = 1; i < args.Length; i++)
            {
                Item camera = cameras.Find(c => c.Name == args[i]);
                if (camera == null)
                {
                    Console.Error.WriteLine("no camera named " + args[i]);
                    return 2;
                }
                selected.Add(camera.FQID);
            }

            Form window = new Form { Text = "Smart Client stand-in", ClientSize = new Size(1000, 600) };
            // The Form built on the line before installs the WinForms synchronization context, so
            // Current is not null here. Set before it, CallOnUiThread would run actions on the
            // metadata thread.
            ClientControl.Instance.UiContext = SynchronizationContext.Current;

            BeltaBexDefinition definition = new BeltaBexDefinition();
            definition.Init();
            Console.WriteLine("plug-in: " + definition.Name);
            definition.BackgroundPlugins.ForEach(p => Console.WriteLine("background plug-in: " + p.Name));
            definition.ViewItemPlugins.ForEach(p => Console.WriteLine("view item plug-in: " + p.Name));
            definition.WorkSpacePlugins.ForEach(p => Console.WriteLine("workspace: " + p.Name));
            definition.ViewLayouts.ForEach(l => Console.WriteLine("view layout: " + l.DisplayName + ", panes " + string.Join(" ", l.Rectangles)));
            try
            {
                definition.SettingsPanelPlugins.ForEach(p => Console.WriteLine("settings panel: " + p.Title));
            }
            catch (Exception e)
            {
                Console.WriteLine("settings panel: needs WPF, not loaded here (" + e.GetType().Name + ")");
            }

            List<BackgroundPlugin> backgroundPlugins = definition.BackgroundPlugins.FindAll(p => p.TargetEnvironments.Contains(EnvironmentType.SmartClient));
            backgroundPlugins.ForEach(p => p.Init());

            List<ViewItemUserControl> viewItems = new List<ViewItemUserControl>();
            foreach (WorkSpacePlugin workSpace in definition.WorkSpacePlugins)
            {
                workSpace.Init();
                window.Text = workSpace.ViewAndLayoutItem.Name;
                foreach (KeyValuePair<int, ViewItemPlugin> pane in workSpace.ViewAndLayoutItem.ViewItemPlugins)
                {
                    Control control = ViewItem(pane.Value, viewItems);
                    Rectangle rect = workSpace.ViewAndLayoutItem.Layout[pane.Key];
                    Size size = window.ClientSize;
                    // Multiplying before dividing keeps integer division from cutting values to
                    // zero. For example, a pane (500, 0, 500, 1000) in a 1000 by 600 area gets
                    // bounds (500, 0, 500, 600).
                    control.Bounds = new Rectangle(rect.X * size.Width / 1000, rect.Y * size.Height / 1000, rect.Width * size.Width / 1000, rect.Height * size.Height / 1000);
                    window.Controls.Add(control);
                }
            }

            // Viewers open once the background plug-in listens for them; then the cameras are
            // handed over as BeltaBexSettingsPanelPlugin.CloseUserControl does.
            System.Windows.Forms.Timer start = new System.Windows.Forms.Timer { Interval = 100 };
            start.Tick += (sender, e) =>
            {
                if (!ClientControl.Instance.ImageViewerEventHooked)
                {
                    return;
                }
                start.Stop();
                cameras.ForEach(c => ClientControl.Instance.OpenImageViewer(c.FQID));
                BeltaBexBackgroundPlugin.SelectedFQIDNeedUpdate = selected.ToArray();
                BeltaBexBackgroundPlugin._bNeedUpdateFQID = true;
            };
            start.Start();

            // Closing runs roughly in the reverse of start-up, and the definition's lists are
            // cleared last.
            window.FormClosed += (sender, e) =>
            {
                viewItems.ForEach(v => v.Close());
                definition.ViewItemPlugins.ForEach(p => p.Close());
                definition.WorkSpacePlugins.ForEach(w => w.Close());
                backgroundPlugins.ForEach(p => p.Close());
                definition.Close();
            };
            Application.Run(window);
            return 0;
        }

        /// <summary>The pane's view item control; a WPF one gets a label instead.</summary>
        static Control ViewItem(ViewItemPlugin plugin, List<ViewItemUserControl> viewItems)
        {
            plugin.Init();
            try
            {
                ViewItemUserControl control = plugin.GenerateViewItemManager().GenerateViewItemUserControl();
                if (control != null)
                {
                    control.Init();
                    viewItems.Add(control);
                    return control;
                }
            }
            catch (Exception e) when (e is TypeLoadException || e is FileNotFoundException)
            {
            }
            return new Label { Text = plugin.Name + ": a WPF view item, not shown here", BorderStyle = BorderStyle.FixedSingle };
        }

        /// <summary>Fills the configuration with the cameras and their metadata devices.</summary>
        static List<Item> LoadItems(string path)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            ServerId serverId = EnvironmentManager.Instance.MasterSite.ServerId;
            List<Item> cameras = new List<Item>();
            foreach (XElement cameraElement in XDocument.Load(path).Root.Elements("Camera"))
            {
                Item camera = new Item(new FQID(serverId, Guid.NewGuid(), Kind.Camera), (string)cameraElement.Attribute("Name"));
                foreach (XElement metadataElement in cameraElement.Elements("Metadata"))
                {
                    Item metadata = new Item(new FQID(serverId, Guid.NewGuid(), Kind.Metadata), (string)metadataElement.Attribute("Name"));
                    metadata.Properties[MetadataLiveSource.FolderProperty] = Directory.CreateDirectory(Path.Combine(folder, (string)metadataElement.Attribute("Folder"))).FullName;
                    camera.GetRelated().Add(metadata);
                    Configuration.Instance.Items.Add(metadata);
                }
                cameras.Add(camera);
                Configuration.Instance.Items.Add(camera);
            }
            return cameras;
        }
    }
}
