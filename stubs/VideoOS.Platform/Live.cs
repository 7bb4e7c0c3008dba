// Stand-in for a metadata device's live stream (no device here): on its own thread it delivers
// each new .xml file that appears in the device's folder (the item's "Folder" property), once, as
// one live frame. Files already there when the source starts are not new.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using VideoOS.Platform.Metadata;

namespace VideoOS.Platform.Metadata
{
    public class MetadataLiveContent : EventArgs
    {
        public MetadataLiveContent(string content)
        {
            Content = content;
        }

        /// <summary>The frame's XML text.</summary>
        public string Content { get; }
    }
}

namespace VideoOS.Platform.Live
{
    public class MetadataLiveSource
    {
        public const string FolderProperty = "Folder";

        private readonly string _folder;
        private volatile bool _stop;
        private Thread _thread;

        public MetadataLiveSource(Item metadataItem)
        {
            _folder = metadataItem.Properties[FolderProperty];
        }

        public event EventHandler<MetadataLiveContent> LiveContentEvent;

        public void Init()
        {
            HashSet<string> seen = new HashSet<string>(Directory.GetFiles(_folder, "*.xml"));
            _thread = new Thread(() => Run(seen)) { IsBackground = true, Name = "Metadata live source " + _folder };
            _thread.Start();
        }

        /// <summary>Returns once the source's thread has ended.</summary>
        public void Close()
        {
            _stop = true;
            _thread.Join();
        }

        private void Run(HashSet<string> seen)
        {
            while (!_stop)
            {
                string[] files = Directory.GetFiles(_folder, "*.xml");
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    if (!_stop && seen.Add(file))
                    {
                        LiveContentEvent?.Invoke(this, new MetadataLiveContent(File.ReadAllText(file)));
                    }
                }
                Thread.Sleep(100);
            }
        }
    }
}
