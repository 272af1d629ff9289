// Stand-in for the Infragistics UltraToolbarsManager: its tools, a popup menu tool shown as a ContextMenuStrip
// (from an UltraDropDownButton) and ToolClick when a person picks a menu entry; only the members MultiMove calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Left, Right, Top, Bottom }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        internal ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    public class SharedProps
    {
        public string Caption { get; set; }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public class ToolsCollection
    {
        internal List<ToolBase> List { get; } = new List<ToolBase>();

        public ToolBase this[string key] => List.First(t => t.Key == key);

        public void AddRange(ToolBase[] tools)
        {
            List.AddRange(tools);
        }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key)
        {
            Key = key;
        }

        public string Key { get; }
        public SharedProps SharedProps { get; } = new SharedProps();
        public InstanceProps InstanceProps { get; } = new InstanceProps();
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key)
        {
        }

        public ToolsCollection Tools { get; } = new ToolsCollection();
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
        }

        public event ToolClickEventHandler ToolClick;

        public ToolsCollection Tools { get; } = new ToolsCollection();
        public int DesignerFlags { get; set; }
        /// <summary>
        /// Stored only: this stub docks no toolbars into the container, and UltraToolbarsDockArea
        /// draws nothing, while the Infragistics manager shows its docked toolbars there.
        /// </summary>
        public Control DockWithinContainer { get; set; }
        public int ShowFullMenusDelay { get; set; }

        internal void ShowPopup(string key, Control control, Point location)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (ToolBase tool in ((PopupMenuTool)Tools[key]).Tools.List)
            {
                if (tool.InstanceProps.IsFirstInGroup && menu.Items.Count > 0)
                {
                    menu.Items.Add(new ToolStripSeparator());
                }
                ToolBase shared = Tools.List.FirstOrDefault(t => t.Key == tool.Key) ?? tool;
                ToolBase clicked = tool;
                menu.Items.Add(shared.SharedProps.Caption ?? tool.Key, null, (s, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(clicked)));
            }
            control.ContextMenuStrip = menu;
            menu.Show(control, location);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraToolbarsDockArea : Control
    {
        public DockedPosition DockedPosition { get; set; }
        public UltraToolbarsManager ToolbarsManager { get; set; }
    }
}
