// Stand-in for the SDK's background plug-in type (not to be had here).
using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Background
{
    public abstract class BackgroundPlugin
    {
        public abstract Guid Id { get; }
        public abstract string Name { get; }
        public abstract void Init();
        public abstract void Close();
        public abstract List<EnvironmentType> TargetEnvironments { get; }
    }
}
