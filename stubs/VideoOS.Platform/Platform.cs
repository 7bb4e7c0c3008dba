// Stand-in for the Smart Client's VideoOS.Platform SDK (not to be had here): the environment, the
// configuration the host fills, and the item and plug-in definition types the plug-in uses.
using System;
using System.Collections.Generic;
using VideoOS.Platform.Messaging;

namespace VideoOS.Platform
{
    /// <summary>One per server; compared by reference.</summary>
    public class ServerId
    {
    }

    public enum FolderType { No, SystemDefined, UserDefined }

    public enum ItemHierarchy { SystemDefined, UserDefined }

    public enum EnvironmentType { SmartClient }

    public static class Kind
    {
        public static readonly Guid Camera = new Guid("3b1bd1a8-d6f5-4896-90fc-2262fa9b49e2");
        public static readonly Guid Metadata = new Guid("bad58513-68e7-4dfc-8bb5-507dc169f65b");
    }

    public class FQID
    {
        public FQID(ServerId serverId, Guid objectId, Guid kind)
        {
            ServerId = serverId;
            ObjectId = objectId;
            Kind = kind;
        }

        public ServerId ServerId { get; }
        public Guid ObjectId { get; }
        public Guid Kind { get; }
        public FolderType FolderType { get; set; }
    }

    public class Item
    {
        private readonly List<Item> _related = new List<Item>();
        private readonly List<Item> _children = new List<Item>();

        public Item(FQID fqid, string name)
        {
            FQID = fqid;
            Name = name;
        }

        public FQID FQID { get; }
        public string Name { get; }

        /// <summary>What the host knows of the item, such as the folder a metadata device writes to.</summary>
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        public List<Item> GetRelated()
        {
            return _related;
        }

        public List<Item> GetChildren()
        {
            return _children;
        }
    }

    /// <summary>Answers from the items the host fills in.</summary>
    public class Configuration
    {
        public static Configuration Instance { get; } = new Configuration();

        public List<Item> Items { get; } = new List<Item>();

        public Item GetItem(FQID fqid)
        {
            return Items.Find(item => item.FQID.ObjectId == fqid.ObjectId);
        }

        public List<Item> GetItems(ItemHierarchy hierarchy)
        {
            return hierarchy == ItemHierarchy.SystemDefined ? new List<Item>(Items) : new List<Item>();
        }
    }

    public class EnvironmentManager
    {
        public static EnvironmentManager Instance { get; } = new EnvironmentManager();

        private readonly Receivers _receivers = new Receivers();

        public FQID MasterSite { get; } = new FQID(new ServerId(), Guid.NewGuid(), Guid.Empty);

        public void Log(bool error, string source, string text)
        {
            // The SDK writes to its log file; this stub writes to the console.
            Console.WriteLine((error ? "ERROR " : "") + source + ": " + text);
        }

        public void ExceptionDialog(string source, Exception exception)
        {
            // The SDK shows the exception in a dialog; this stub only writes it to standard error.
            Console.Error.WriteLine(source + ": " + exception);
        }

        public object RegisterReceiver(MessageReceiver receiver, MessageIdFilter filter)
        {
            return _receivers.Register(receiver, filter);
        }

        public void UnRegisterReceiver(object registration)
        {
            _receivers.UnRegister(registration);
        }

        public void SendMessage(Message message, FQID destination = null, FQID sender = null)
        {
            _receivers.Deliver(message, destination, sender);
        }
    }

    /// <summary>What the Smart Client loads: the host reads these lists after Init.</summary>
    public abstract class PluginDefinition
    {
        public abstract Guid Id { get; }
        public abstract string Name { get; }
        public abstract void Init();
        public abstract void Close();
        public virtual List<Background.BackgroundPlugin> BackgroundPlugins { get { return new List<Background.BackgroundPlugin>(); } }
        public virtual List<Client.ViewItemPlugin> ViewItemPlugins { get { return new List<Client.ViewItemPlugin>(); } }
        public virtual List<Client.WorkSpacePlugin> WorkSpacePlugins { get { return new List<Client.WorkSpacePlugin>(); } }
        public virtual List<Client.ViewLayout> ViewLayouts { get { return new List<Client.ViewLayout>(); } }
        public virtual List<Client.SettingsPanelPlugin> SettingsPanelPlugins { get { return new List<Client.SettingsPanelPlugin>(); } }
    }
}
