using System;
using System.Collections.Generic;
using System.Drawing;
using BeltaBex.Client;
using BeltaBex.Properties;
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;

namespace BeltaBex
{
    /// <summary>
    /// The class the Smart Client loads. It holds the ids the plug-in's parts share, and Init fills
    /// the plug-in lists the host reads.
    /// </summary>
    public class BeltaBexDefinition : PluginDefinition
    {
        public static readonly Guid BeltaBexPluginId = new Guid("62383e4f-0a46-4197-9a1c-3cdbce4a944e");
        public static readonly Guid BeltaBexBackgroundPlugin = new Guid("8f8d47ea-390a-440d-8e65-640fd52f4a4b");
        public static readonly Guid BeltaBexSettingsPanel = new Guid("0c0cd73e-48d3-4847-a161-b9cbe9deceab");
        public static readonly Guid BeltaBexWorkSpacePluginId = new Guid("698466e6-63e8-4dd4-be6f-1aefc31b0965");
        public static readonly Guid BeltaBexWorkSpaceViewItemPluginId = new Guid("a9662aec-0ffb-4fc7-bb51-c4d7e70604a4");
        public static readonly Guid BeltaBexViewLayoutId = new Guid("bfe30c42-b779-4793-ba41-d486d81f60bd");

        public const string FaceRecognitionDetectionData = "BeltaBex.FaceRecognitionDetectionData";
        public const string FaceRecognitionCompareData = "BeltaBex.FaceRecognitionCompareData";

        private static Image _treeNodeImage;

        private readonly List<BackgroundPlugin> _backgroundPlugins = new List<BackgroundPlugin>();
        private readonly List<ViewItemPlugin> _viewItemPlugins = new List<ViewItemPlugin>();
        private readonly List<WorkSpacePlugin> _workSpacePlugins = new List<WorkSpacePlugin>();
        private readonly List<ViewLayout> _viewLayouts = new List<ViewLayout>();

        public static Image TreeNodeImage
        {
            get { return _treeNodeImage; }
        }

        public override Guid Id
        {
            get { return BeltaBexPluginId; }
        }

        public override string Name
        {
            get { return "BeltaBex"; }
        }

        /// <summary>
        /// The background plug-in is the shared instance, because the static SelectedFQID
        /// properties that the settings panel writes change that instance.
        /// </summary>
        public override void Init()
        {
            _treeNodeImage = Resources.WorkSpaceIcon;

            _backgroundPlugins.Add(Background.BeltaBexBackgroundPlugin.Instance);
            _viewItemPlugins.Add(new BeltaBexViewItemPlugin());
            _viewItemPlugins.Add(new BeltaBexAttrViewItemPlugin());
            _viewItemPlugins.Add(new BeltaBexWorkSpaceViewItemPlugin());
            _workSpacePlugins.Add(new BeltaBexWorkSpacePlugin());
            _viewLayouts.Add(new BeltaBexViewLayout());
        }

        public override void Close()
        {
            _backgroundPlugins.Clear();
            _viewItemPlugins.Clear();
            _workSpacePlugins.Clear();
            _viewLayouts.Clear();
        }

        public override List<BackgroundPlugin> BackgroundPlugins
        {
            get { return _backgroundPlugins; }
        }

        public override List<ViewItemPlugin> ViewItemPlugins
        {
            get { return _viewItemPlugins; }
        }

        public override List<WorkSpacePlugin> WorkSpacePlugins
        {
            get { return _workSpacePlugins; }
        }

        public override List<ViewLayout> ViewLayouts
        {
            get { return _viewLayouts; }
        }

        /// <summary>
        /// The settings panel is WPF, so it is created when the host asks for it rather than in
        /// Init: Init still runs on a host without WPF.
        /// </summary>
        public override List<SettingsPanelPlugin> SettingsPanelPlugins
        {
            get { return new List<SettingsPanelPlugin> { new BeltaBexSettingsPanelPlugin() }; }
        }
    }
}
