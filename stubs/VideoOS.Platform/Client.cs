// Stand-in for the Smart Client's client-side SDK (not to be had here): view items, workspaces,
// settings panels, image viewers and the UI thread, as the plug-in and the stand-in host use them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace VideoOS.Platform.Client
{
    public abstract class ViewItemPlugin
    {
        public abstract Guid Id { get; }
        public abstract Image Icon { get; }
        public abstract string Name { get; }
        public virtual bool HideSetupItem { get { return true; } }
        public abstract ViewItemManager GenerateViewItemManager();
        public abstract void Init();
        public abstract void Close();
    }

    public abstract class ViewItemManager
    {
        protected ViewItemManager(string name)
        {
        }

        public virtual ViewItemUserControl GenerateViewItemUserControl()
        {
            return null;
        }

        public virtual PropertiesUserControl GeneratePropertiesUserControl()
        {
            return null;
        }

        /// <summary>A WPF view item; it cannot be created where WPF does not run.</summary>
        public virtual ViewItemWpfUserControl GenerateViewItemWpfUserControl()
        {
            return null;
        }
    }

    public class ViewItemUserControl : UserControl
    {
        public event EventHandler DoubleClickEvent;

        public virtual void Init()
        {
        }

        public virtual void Close()
        {
        }

        public virtual bool ShowToolbar { get { return true; } }

        public void FireDoubleClickEvent()
        {
            DoubleClickEvent?.Invoke(this, EventArgs.Empty);
        }
    }

    public class PropertiesUserControl : UserControl
    {
    }

    /// <summary>An image viewer the host has opened on a camera.</summary>
    public class ImageViewerAddOn
    {
        public FQID CameraFQID { get; set; }

        public event EventHandler CloseEvent;

        /// <summary>Called by the host when it closes the viewer.</summary>
        public void Close()
        {
            CloseEvent?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ClientControl
    {
        public delegate void NewImageViewerControlHandler(ImageViewerAddOn imageViewerAddOn);

        public static ClientControl Instance { get; } = new ClientControl();

        public event NewImageViewerControlHandler NewImageViewerControlEvent;

        /// <summary>The host's UI thread; where none is set, CallOnUiThread runs on the caller's thread.</summary>
        public SynchronizationContext UiContext { get; set; }

        public void RegisterUIControlForAutoTheming(Control control)
        {
        }

        public void RegisterUIControlForAutoTheming(System.Windows.FrameworkElement element)
        {
        }

        public void CallOnUiThread(Action action)
        {
            if (UiContext == null)
            {
                action();
            }
            else
            {
                UiContext.Post(state => action(), null);
            }
        }

        /// <summary>Whether a plug-in listens for new image viewers yet.</summary>
        public bool ImageViewerEventHooked { get { return NewImageViewerControlEvent != null; } }

        /// <summary>Called by the host when it opens an image viewer on a camera.</summary>
        public ImageViewerAddOn OpenImageViewer(FQID cameraFQID)
        {
            ImageViewerAddOn imageViewerAddOn = new ImageViewerAddOn { CameraFQID = cameraFQID };
            NewImageViewerControlEvent?.Invoke(imageViewerAddOn);
            return imageViewerAddOn;
        }
    }

    /// <summary>A plug-in with properties, kept in memory per plug-in id.</summary>
    public abstract class PropertiesPlugin
    {
        private static readonly Dictionary<string, Dictionary<string, string>> _saved = new Dictionary<string, Dictionary<string, string>>();
        private Dictionary<string, string> _properties = new Dictionary<string, string>();

        public abstract Guid Id { get; }

        public void SetProperty(string key, string value)
        {
            _properties[key] = value;
        }

        public void LoadProperties(bool global)
        {
            lock (_saved)
            {
                Dictionary<string, string> saved;
                _properties = _saved.TryGetValue(Id + "/" + global, out saved) ? new Dictionary<string, string>(saved) : new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// A copy is kept per process only, under the plug-in id and the global flag. Values are
        /// lost when the process ends and no other client sees them, unlike the Smart Client, which
        /// stores them in the server's configuration.
        /// </summary>
        public void SaveProperties(bool global)
        {
            lock (_saved)
            {
                _saved[Id + "/" + global] = new Dictionary<string, string>(_properties);
            }
        }
    }

    public abstract class SettingsPanelPlugin : PropertiesPlugin
    {
        public abstract string Title { get; }
        public abstract void Init();
        public abstract void Close();
        public abstract void CloseUserControl();
        public abstract System.Windows.Controls.UserControl GenerateUserControl();
        public abstract bool TrySaveChanges(out string errorMessage);
    }

    public enum WorkSpaceState { Normal, Setup }

    /// <summary>A workspace's view: the pane rectangles (1000 units each way) and the view item in each.</summary>
    public class ViewAndLayoutItem
    {
        public static readonly Guid CameraBuiltinId = new Guid("b0b315fe-be47-4c73-a3dd-4ab4dbe8d54c");

        private readonly Dictionary<int, Dictionary<string, string>> _configurations = new Dictionary<int, Dictionary<string, string>>();

        public ViewAndLayoutItem(FQID fqid)
        {
            FQID = fqid;
        }

        public FQID FQID { get; }
        public Rectangle[] Layout { get; set; }
        public string Name { get; set; }
        public SortedDictionary<int, ViewItemPlugin> ViewItemPlugins { get; } = new SortedDictionary<int, ViewItemPlugin>();

        public void InsertViewItemPlugin(int index, ViewItemPlugin plugin, Dictionary<string, string> properties)
        {
            ViewItemPlugins[index] = plugin;
            _configurations[index] = properties;
        }

        public Guid ViewItemId(int index)
        {
            return ViewItemPlugins[index].Id;
        }

        public string ViewItemConfigurationString(int index)
        {
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> pair in _configurations[index])
            {
                pairs.Add(pair.Key + "=" + pair.Value);
            }
            return string.Join(";", pairs);
        }
    }

    public abstract class WorkSpacePlugin : PropertiesPlugin
    {
        protected WorkSpacePlugin()
        {
            ViewAndLayoutItem = new ViewAndLayoutItem(new FQID(EnvironmentManager.Instance.MasterSite.ServerId, Guid.NewGuid(), Guid.Empty));
        }

        public abstract string Name { get; }
        public virtual bool IsSetupStateSupported { get { return false; } }
        public ViewAndLayoutItem ViewAndLayoutItem { get; }
        public string Notification { get; set; }
        public abstract void Init();
        public abstract void Close();

        public virtual void ViewItemConfigurationModified(int index)
        {
        }
    }

    public abstract class ViewLayout
    {
        public abstract Image Icon { get; set; }
        public abstract Rectangle[] Rectangles { get; set; }
        public abstract Guid Id { get; set; }
        public abstract string DisplayName { get; set; }
    }
}
