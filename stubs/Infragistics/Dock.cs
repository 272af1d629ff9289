// Stand-in for the Infragistics UltraDockManager: at EndInit each control pane's control fills its window and
// the window area holding it is docked into the host control as its dock area says; PaneActivate is raised when
// the pane's control gets the focus. Only the members MultiMove calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedRight }
    public enum WindowStyle { Office2007 }

    public delegate void ControlPaneEventHandler(object sender, ControlPaneEventArgs e);

    public class ControlPaneEventArgs : EventArgs
    {
    }

    public abstract class DockablePaneBase
    {
        public Size Size { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex)
        {
        }

        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        public string Text { get; set; }
    }

    public class DockablePanesCollection
    {
        internal List<DockablePaneBase> List { get; } = new List<DockablePaneBase>();

        public void AddRange(DockablePaneBase[] panes)
        {
            List.AddRange(panes);
        }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id)
        {
            DockedLocation = location;
        }

        public DockedLocation DockedLocation { get; }
        public DockablePanesCollection Panes { get; } = new DockablePanesCollection();
    }

    public class DockAreasCollection
    {
        internal List<DockAreaPane> List { get; } = new List<DockAreaPane>();

        public void AddRange(DockAreaPane[] areas)
        {
            List.AddRange(areas);
        }
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager(IContainer container)
        {
            container.Add(this);
        }

        public event ControlPaneEventHandler PaneActivate;

        public DockAreasCollection DockAreas { get; } = new DockAreasCollection();
        public Control HostControl { get; set; }
        public bool ShowCloseButton { get; set; }
        public DefaultableBoolean ShowMenuButton { get; set; }
        public bool UseDefaultContextMenus { get; set; }
        public WindowStyle WindowStyle { get; set; }

        public List<DockableControlPane> ControlPanes => DockAreas.List.SelectMany(a => a.Panes.List.OfType<DockableControlPane>()).ToList();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (DockAreaPane area in DockAreas.List)
            {
                foreach (DockableControlPane pane in area.Panes.List.OfType<DockableControlPane>())
                {
                    pane.Control.Dock = DockStyle.Fill;
                    pane.Control.Enter += (s, e) => PaneActivate?.Invoke(this, new ControlPaneEventArgs());
                    Control window = pane.Control;
                    while (window.Parent != null && window.Parent != HostControl)
                    {
                        window = window.Parent;
                    }
                    if (window.Parent == HostControl)
                    {
                        window.Dock = DockStyle.Right;
                        window.Width = area.Size.Width;
                    }
                }
            }
        }
    }

    public class DockableWindow : Panel
    {
        public DockableWindow()
        {
            Dock = DockStyle.Fill;
        }

        public UltraDockManager Owner { get; set; }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class UnpinnedTabArea : Control
    {
        public UltraDockManager Owner { get; set; }
    }

    public class AutoHideControl : Control
    {
        public UltraDockManager Owner { get; set; }
    }
}
