// Stand-in for the SDK's WPF view item (not to be had here). WPF does not run under Mono: only
// the WPF view item and its host code use this type.
using System;
using System.Windows.Controls;

namespace VideoOS.Platform.Client
{
    public class ViewItemWpfUserControl : UserControl
    {
        public event EventHandler ClickEvent;
        public event EventHandler DoubleClickEvent;

        public virtual void Init()
        {
        }

        public virtual void Close()
        {
        }

        public virtual bool ShowToolbar { get { return true; } }

        public void FireClickEvent()
        {
            ClickEvent?.Invoke(this, EventArgs.Empty);
        }

        public void FireDoubleClickEvent()
        {
            DoubleClickEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
