// Stand-in for the Infragistics UltraDockManager: the designer code already puts each pane's control into its
// docking window inside the host; the manager raises PaneActivate when a pane's control gets the focus.
// Only the members MultiMove calls.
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
        /// <summary>
        /// The location is ignored here. Infragistics docks the area pane on that side of the host,
        /// while this stub leaves each control where the designer code placed it.
        /// </summary>
        public DockAreaPane(DockedLocation location, Guid id)
        {
        }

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
        /// <summary>
        /// These four settings are only stored in this stub, whereas Infragistics applies them to
        /// the panes' captions, buttons and menus.
        /// </summary>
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
            foreach (DockableControlPane pane in ControlPanes)
            {
                pane.Control.Enter += (s, e) => PaneActivate?.Invoke(this, new ControlPaneEventArgs());
            }
        }
    }

    public class DockableWindow : Panel
    {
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
