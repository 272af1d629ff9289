// Stand-in for the Infragistics UltraExplorerBar: a scrolling panel that paints each group's header and, below
// an open group, lays out its container control or paints its items; clicking a header or an item raises
// GroupClick / ItemClick. In the navigation-pane view the selected group's container fills the free space.
// Only the members MultiMove calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum GroupStyle { OutlookNavigationPane, BoldTextUnderline }
    /// <summary>
    /// ItemStyle, like GroupStyle, is only stored in this stub and never changes the painting,
    /// while Infragistics draws items and groups in the style chosen.
    /// </summary>
    public enum ItemStyle { Button, ItemWithButtonAppearance }
    public enum UltraExplorerBarStyle { Office2007, Toolbox }
    public enum UltraExplorerBarViewStyle { VisualStudio2005, OutlookNavigationPane }

    public delegate void GroupClickEventHandler(object sender, GroupEventArgs e);
    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    public class GroupEventArgs : EventArgs
    {
        internal GroupEventArgs(UltraExplorerBarGroup group)
        {
            Group = group;
        }

        public UltraExplorerBarGroup Group { get; }
    }

    public class ItemEventArgs : EventArgs
    {
        internal ItemEventArgs(UltraExplorerBarItem item)
        {
            Item = item;
        }

        public UltraExplorerBarItem Item { get; }
    }

    public class AppearancesSmall
    {
        public Appearance Appearance { get; } = new Appearance();
        public Appearance HeaderAppearance { get; } = new Appearance();
    }

    public class GroupSettings
    {
        private int m_containerHeight;

        internal event Action Changed;

        public int ContainerHeight
        {
            get { return m_containerHeight; }
            set { m_containerHeight = value; Changed?.Invoke(); }
        }

        public GroupStyle Style { get; set; }
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
        public DefaultableBoolean AllowDrag { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public DefaultableBoolean AllowItemDrop { get; set; }
    }

    public class ItemSettings
    {
        public ItemStyle Style { get; set; }
        public DefaultableBoolean UseDefaultImage { get; set; }
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
    }

    public class UltraExplorerBarContainerControl : Panel
    {
    }

    public class UltraExplorerBarItem
    {
        private string m_text;

        public string Key { get; set; }
        public bool Checked { get; set; }
        public ItemSettings Settings { get; } = new ItemSettings();

        public string Text
        {
            get { return m_text; }
            set { m_text = value; Group?.Bar?.Invalidate(); }
        }

        internal UltraExplorerBarGroup Group { get; set; }
        internal Rectangle Bounds { get; set; }
    }

    public class ItemsCollection
    {
        private readonly UltraExplorerBarGroup m_group;

        internal ItemsCollection(UltraExplorerBarGroup group)
        {
            m_group = group;
        }

        internal List<UltraExplorerBarItem> List { get; } = new List<UltraExplorerBarItem>();

        public UltraExplorerBarItem this[string key] => List.First(i => i.Key == key);

        public UltraExplorerBarItem Add(string text)
        {
            UltraExplorerBarItem item = new UltraExplorerBarItem { Text = text };
            AddRange(new[] { item });
            return item;
        }

        public void AddRange(UltraExplorerBarItem[] items)
        {
            foreach (UltraExplorerBarItem item in items)
            {
                item.Group = m_group;
                List.Add(item);
            }
            m_group.Bar?.PerformLayout();
        }
    }

    public class UltraExplorerBarGroup
    {
        private string m_text;
        private bool m_expanded = true;
        private bool m_enabled = true;
        private bool m_visible = true;

        public UltraExplorerBarGroup()
        {
            Items = new ItemsCollection(this);
            Settings.Changed += () => Bar?.PerformLayout();
            Settings.AppearancesSmall.HeaderAppearance.Changed += () => Bar?.Invalidate();
        }

        public string Key { get; set; }
        public UltraExplorerBarContainerControl Container { get; set; }
        public GroupSettings Settings { get; } = new GroupSettings();
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public ItemsCollection Items { get; }
        public int Index => Bar.Groups.List.IndexOf(this);

        public string Text
        {
            get { return m_text; }
            set { m_text = value; Bar?.Invalidate(); }
        }

        public bool Expanded
        {
            get { return m_expanded; }
            set { m_expanded = value; Bar?.PerformLayout(); }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; Bar?.Invalidate(); }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; Bar?.PerformLayout(); }
        }

        public bool Selected
        {
            get { return Bar != null && Bar.SelectedGroup == this; }
            set
            {
                if (value)
                {
                    Bar.SelectedGroup = this;
                }
                else if (Selected)
                {
                    Bar.SelectedGroup = null;
                }
            }
        }

        internal UltraExplorerBar Bar { get; set; }
        internal Rectangle HeaderBounds { get; set; }
    }

    public class GroupsCollection
    {
        private readonly UltraExplorerBar m_bar;

        internal GroupsCollection(UltraExplorerBar bar)
        {
            m_bar = bar;
        }

        internal List<UltraExplorerBarGroup> List { get; } = new List<UltraExplorerBarGroup>();

        public UltraExplorerBarGroup this[int index] => List[index];

        public UltraExplorerBarGroup this[string key] => List.First(g => g.Key == key);

        public UltraExplorerBarGroup Add()
        {
            UltraExplorerBarGroup group = new UltraExplorerBarGroup();
            AddRange(new[] { group });
            return group;
        }

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            foreach (UltraExplorerBarGroup group in groups)
            {
                group.Bar = m_bar;
                List.Add(group);
            }
            if (m_bar.SelectedGroup == null)
            {
                m_bar.SelectedGroup = List[0];
            }
            m_bar.PerformLayout();
        }
    }

    public class UltraExplorerBar : Panel, ISupportInitialize
    {
        /// <summary>
        /// Header and item heights are fixed here at 24 and 22 pixels. Infragistics derives them
        /// from the font, images and settings.
        /// </summary>
        private const int HeaderHeight = 24;
        private const int ItemHeight = 22;
        private UltraExplorerBarGroup m_selected;

        public UltraExplorerBar()
        {
            Groups = new GroupsCollection(this);
            AutoScroll = true;
            DoubleBuffered = true;
        }

        public event GroupClickEventHandler GroupClick;
        public event ItemClickEventHandler ItemClick;

        public GroupsCollection Groups { get; }
        /// <summary>
        /// The bar-level GroupSettings are stored but never read in this stub; only each group's
        /// own Settings affects layout. In Infragistics the bar's settings act as defaults for all
        /// its groups.
        /// </summary>
        public GroupSettings GroupSettings { get; } = new GroupSettings();
        /// <summary>
        /// ImageSizeLarge, ShowDefaultContextMenu and Style are only stored in this stub. It paints
        /// the same whatever they hold and never opens a context menu, whereas Infragistics applies
        /// them.
        /// </summary>
        public Size ImageSizeLarge { get; set; }
        public bool ShowDefaultContextMenu { get; set; }
        public UltraExplorerBarStyle Style { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        internal UltraExplorerBarGroup SelectedGroup
        {
            get { return m_selected; }
            set { m_selected = value; PerformLayout(); }
        }

        private bool IsNavigationPane => ViewStyle == UltraExplorerBarViewStyle.OutlookNavigationPane;

        private bool IsOpen(UltraExplorerBarGroup group)
        {
            return IsNavigationPane ? group == m_selected : group.Expanded;
        }

        private int OpenHeight(UltraExplorerBarGroup group, int fill)
        {
            if (!IsOpen(group))
            {
                return 0;
            }
            if (group.Container == null)
            {
                return group.Items.List.Count * ItemHeight;
            }
            if (IsNavigationPane)
            {
                return fill;
            }
            return group.Settings.ContainerHeight > 0 ? group.Settings.ContainerHeight : group.Container.Height;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<UltraExplorerBarGroup> groups = Groups.List.Where(g => g.Visible).ToList();
            // In the navigation-pane view the selected group's container takes all the height the
            // headers leave, placed right under its own header. Infragistics instead shows the
            // selected content above a stack of group buttons.
            int fill = Math.Max(0, ClientSize.Height - groups.Count * HeaderHeight);
            int height = groups.Sum(g => HeaderHeight + OpenHeight(g, fill));
            int scrollBar = SystemInformation.VerticalScrollBarWidth;
            int width = ClientSize.Width - (height > ClientSize.Height && Width - ClientSize.Width < scrollBar ? scrollBar : 0);
            int y = 0;
            foreach (UltraExplorerBarGroup group in groups)
            {
                group.HeaderBounds = new Rectangle(0, y, width, HeaderHeight);
                y += HeaderHeight;
                int open = OpenHeight(group, fill);
                if (group.Container != null)
                {
                    group.Container.Visible = IsOpen(group);
                    group.Container.Dock = DockStyle.None;
                    group.Container.Bounds = new Rectangle(0, y + AutoScrollPosition.Y, width, open);
                }
                else
                {
                    for (int i = 0; i < group.Items.List.Count; i++)
                    {
                        group.Items.List[i].Bounds = new Rectangle(0, y + i * ItemHeight, width, ItemHeight);
                    }
                }
                y += open;
            }
            Size minSize = new Size(0, IsNavigationPane ? 0 : y);
            if (AutoScrollMinSize != minSize)
            {
                AutoScrollMinSize = minSize;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(0, AutoScrollPosition.Y);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                PaintGroups(e.Graphics, bold);
            }
        }

        private void PaintGroups(Graphics graphics, Font bold)
        {
            foreach (UltraExplorerBarGroup group in Groups.List.Where(g => g.Visible))
            {
                Rectangle header = group.HeaderBounds;
                graphics.FillRectangle(group == m_selected && IsNavigationPane ? SystemBrushes.ControlDark : SystemBrushes.Control, header);
                graphics.DrawRectangle(SystemPens.ControlDark, header.X, header.Y, header.Width - 1, header.Height - 1);
                int x = 4;
                Image image = group.Settings.AppearancesSmall.HeaderAppearance.Image;
                if (image != null)
                {
                    graphics.DrawImage(image, x, header.Y + (HeaderHeight - 16) / 2, 16, 16);
                    x += 20;
                }
                // Expansion state appears here as a "+ " or "- " prefix on the caption rather than
                // the glyph Infragistics draws; navigation-pane headers get no prefix.
                string mark = group.Container == null && group.Items.List.Count == 0 || IsNavigationPane ? "" : IsOpen(group) ? "- " : "+ ";
                Rectangle text = new Rectangle(x, header.Y, header.Width - x, header.Height);
                Color color = group.Enabled && Enabled ? SystemColors.ControlText : SystemColors.GrayText;
                TextRenderer.DrawText(graphics, mark + group.Text, bold, text, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if (group.Container != null || !IsOpen(group))
                {
                    continue;
                }
                foreach (UltraExplorerBarItem item in group.Items.List)
                {
                    x = 12;
                    image = item.Settings.AppearancesSmall.Appearance.Image;
                    if (image != null)
                    {
                        graphics.DrawImage(image, x, item.Bounds.Y + (ItemHeight - 16) / 2, 16, 16);
                        x += 20;
                    }
                    text = new Rectangle(x, item.Bounds.Y, item.Bounds.Width - x, ItemHeight);
                    TextRenderer.DrawText(graphics, item.Text, Font, text, Enabled ? SystemColors.HotTrack : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Point p = new Point(e.X, e.Y - AutoScrollPosition.Y);
            foreach (UltraExplorerBarGroup group in Groups.List.Where(g => g.Visible))
            {
                if (group.HeaderBounds.Contains(p) && group.Enabled)
                {
                    if (IsNavigationPane)
                    {
                        SelectedGroup = group;
                    }
                    else
                    {
                        group.Expanded = !group.Expanded;
                    }
                    GroupClick?.Invoke(this, new GroupEventArgs(group));
                    return;
                }
                if (group.Container == null && IsOpen(group) && group.Enabled)
                {
                    UltraExplorerBarItem item = group.Items.List.FirstOrDefault(i => i.Bounds.Contains(p));
                    if (item != null)
                    {
                        ItemClick?.Invoke(this, new ItemEventArgs(item));
                        return;
                    }
                }
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
