// Stand-in for the Infragistics UltraGrid: a DataGridView showing the bands' rows, child rows indented under
// their parent row (click the row header to expand/collapse); a person's edits raise the grid events.
// Only the members MultiMove calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle { ResizeAllColumns }
    public enum ColumnAutoSizeMode { AllRowsInBand }
    public enum Activation { AllowEdit, ActivateOnly }
    public enum ColumnStyle { Default, CheckBox }
    public enum LabelPosition { Top }
    public enum RowConnectorStyle { Dotted }
    public enum UpdateMode { OnCellChange }
    /// <summary>
    /// ViewStyle is only stored in this stub, so child-band rows still appear under their parents.
    /// In Infragistics, SingleBand shows the first band alone.
    /// </summary>
    public enum ViewStyle { SingleBand }

    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

    public class CellEventArgs : EventArgs
    {
        internal CellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; }
    }

    public class RowEventArgs : EventArgs
    {
        internal RowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }

    public class BeforeRowsDeletedEventArgs : EventArgs
    {
        public bool DisplayPromptMsg { get; set; }
    }

    public class HeaderBase
    {
        public string Caption { get; set; }
        public Appearance Appearance { get; set; }
        /// <summary>
        /// VisiblePosition is ignored in this stub, where columns appear in collection order;
        /// Infragistics orders columns by it.
        /// </summary>
        public int VisiblePosition { get; set; }
    }

    /// <summary>
    /// These override appearances and sizes are only stored in this stub, and the same holds for
    /// the layout's Appearance, AutoFitStyle, spacing and row-connector settings. Infragistics
    /// applies all of them to the display.
    /// </summary>
    public class UltraGridOverride
    {
        public Appearance CardAreaAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance RowSelectorAppearance { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
        public int RowSelectorWidth { get; set; }
        public int RowSpacingBefore { get; set; }
    }

    public class ValueListsCollection
    {
        private readonly List<ValueList> m_lists = new List<ValueList>();

        /// <summary>
        /// The key is ignored in this stub, so a list cannot later be found by it, whereas
        /// Infragistics registers each value list under its key.
        /// </summary>
        public ValueList Add(string key)
        {
            ValueList list = new ValueList();
            m_lists.Add(list);
            return list;
        }

        public void AddRange(ValueList[] lists)
        {
            m_lists.AddRange(lists);
        }
    }

    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGrid grid)
        {
            Bands = new BandsCollection(grid);
        }

        public BandsCollection Bands { get; }
        public BandsCollection BandsSerializer => Bands;
        public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public int InterBandSpacing { get; set; }
        public Color RowConnectorColor { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
    }

    public class BandsCollection
    {
        private readonly UltraGrid m_grid;

        internal BandsCollection(UltraGrid grid)
        {
            m_grid = grid;
        }

        internal List<UltraGridBand> List { get; } = new List<UltraGridBand>();

        public UltraGridBand this[int index] => List[index];

        public void Add(UltraGridBand band)
        {
            band.Grid = m_grid;
            band.Index = List.Count;
            List.Add(band);
            m_grid.Rebuild();
        }
    }

    public class ColumnsCollection
    {
        private readonly UltraGridBand m_band;

        internal ColumnsCollection(UltraGridBand band)
        {
            m_band = band;
        }

        internal List<UltraGridColumn> List { get; } = new List<UltraGridColumn>();

        public UltraGridColumn this[int index] => List[index];

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns)
            {
                column.Band = m_band;
                List.Add(column);
            }
        }
    }

    public class UltraGridBand
    {
        private readonly int m_parentIndex;

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            m_parentIndex = parentIndex;
            Columns = new ColumnsCollection(this);
        }

        public int Index { get; internal set; }
        public ColumnsCollection Columns { get; }
        public HeaderBase Header { get; } = new HeaderBase();
        public bool HeaderVisible { get; set; }
        public LabelPosition RowLayoutLabelPosition { get; set; }

        internal string Key { get; }
        internal UltraGrid Grid { get; set; }

        internal UltraGridBand ParentBand => m_parentIndex < 0 ? null : Grid.DisplayLayout.Bands[m_parentIndex];

        internal IEnumerable<UltraGridBand> ChildBands => Grid.DisplayLayout.Bands.List.Where(b => b.ParentBand == this);

        internal UltraDataBand DataBand
        {
            get
            {
                if (ParentBand == null)
                {
                    return (Grid.DataSource as UltraDataSource)?.Band;
                }
                return ParentBand.DataBand?.ChildBands.Find(Key);
            }
        }

        internal IEnumerable<UltraGridColumn> ShownColumns => Columns.List.Where(c => !ChildBands.Any(b => b.Key == c.Key));

        public UltraGridRow AddNew()
        {
            UltraGridRow parent = null;
            RowsCollection rows = Grid.Rows;
            if (ParentBand != null)
            {
                parent = Grid.ActiveRow;
                while (parent != null && parent.Band != ParentBand)
                {
                    parent = parent.ParentRow;
                }
                if (parent == null)
                {
                    throw new InvalidOperationException("No active row in band " + ParentBand.Key);
                }
                rows = parent.ChildBands.List.First(c => c.Band == this).Rows;
            }
            UltraGridRow row = new UltraGridRow(this, parent, rows);
            rows.List.Add(row);
            Grid.ActiveRow = row;
            Grid.Rebuild();
            Grid.OnAfterRowInsert(row);
            return row;
        }
    }

    public class UltraGridColumn
    {
        private ValueList m_valueList;

        public UltraGridColumn(string key)
        {
            Key = key;
        }

        public int Index => Band.Columns.List.IndexOf(this);
        public HeaderBase Header { get; } = new HeaderBase();
        /// <summary>
        /// AutoSizeMode, AutoSizeEdit, AutoEdit and MaskDisplayMode are only stored in this stub,
        /// unlike in Infragistics, where they size columns and drive editing.
        /// </summary>
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public DefaultableBoolean AutoSizeEdit { get; set; }
        public bool AutoEdit { get; set; }
        public Activation CellActivation { get; set; }
        public Appearance CellAppearance { get; set; }
        public ColumnStyle Style { get; set; }
        /// <summary>
        /// In this stub Width serves only as the fill weight of the display column at that
        /// position, with zero giving 100. Infragistics treats it as a width in pixels.
        /// </summary>
        public int Width { get; set; }
        public MaskMode MaskDisplayMode { get; set; }

        public ValueList ValueList
        {
            get { return m_valueList; }
            set
            {
                m_valueList = value;
                Band?.Grid?.Rebuild();
            }
        }

        internal string Key { get; }
        internal UltraGridBand Band { get; set; }

        internal Type DataType => Band.DataBand?.Columns.Find(Key)?.DataType;

        internal bool IsCheckBox => Style == ColumnStyle.CheckBox || DataType == typeof(bool);
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid m_grid;

        internal RowsCollection(UltraGrid grid)
        {
            m_grid = grid;
        }

        internal List<UltraGridRow> List { get; } = new List<UltraGridRow>();

        public int Count => List.Count;

        public UltraGridRow this[int index] => List[index];

        public void CollapseAll(bool recursive)
        {
            foreach (UltraGridRow row in List)
            {
                row.Expanded = false;
                if (recursive)
                {
                    foreach (UltraGridChildBand child in row.ChildBands)
                    {
                        child.Rows.CollapseAll(true);
                    }
                }
            }
            m_grid.Rebuild();
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridBand band)
        {
            Band = band;
            Rows = new RowsCollection(band.Grid);
        }

        internal UltraGridBand Band { get; }

        public RowsCollection Rows { get; }
    }

    public class ChildBandsCollection : IEnumerable<UltraGridChildBand>
    {
        internal ChildBandsCollection(UltraGridBand band)
        {
            List = band.ChildBands.Select(b => new UltraGridChildBand(b)).ToList();
        }

        internal List<UltraGridChildBand> List { get; }

        public UltraGridChildBand this[int index] => List[index];

        public IEnumerator<UltraGridChildBand> GetEnumerator()
        {
            return List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class CellsCollection
    {
        internal CellsCollection(UltraGridRow row)
        {
            List = row.Band.Columns.List.Select(c => new UltraGridCell(row, c)).ToList();
        }

        internal List<UltraGridCell> List { get; }

        public UltraGridCell this[int index] => List[index];
    }

    public class UltraGridRow
    {
        private readonly RowsCollection m_owner;

        internal UltraGridRow(UltraGridBand band, UltraGridRow parent, RowsCollection owner)
        {
            Band = band;
            ParentRow = parent;
            m_owner = owner;
            Cells = new CellsCollection(this);
            ChildBands = new ChildBandsCollection(band);
        }

        public UltraGridBand Band { get; }
        public UltraGridRow ParentRow { get; }
        public CellsCollection Cells { get; }
        public ChildBandsCollection ChildBands { get; }
        public int Index => m_owner.List.IndexOf(this);

        internal bool Expanded { get; set; } = true;

        internal bool HasChildRows => ChildBands.Any(c => c.Rows.Count > 0);

        public void Delete()
        {
            Delete(true);
        }

        public void Delete(bool displayPrompt)
        {
            UltraGrid grid = Band.Grid;
            BeforeRowsDeletedEventArgs e = new BeforeRowsDeletedEventArgs { DisplayPromptMsg = displayPrompt };
            grid.OnBeforeRowsDeleted(e);
            if (e.DisplayPromptMsg && MessageBox.Show(grid, "Delete the row?", grid.Name, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            m_owner.List.Remove(this);
            for (UltraGridRow row = grid.ActiveRow; row != null; row = row.ParentRow)
            {
                if (row == this)
                {
                    grid.ActiveRow = null;
                }
            }
            grid.Rebuild();
        }
    }

    public class UltraGridCell
    {
        private object m_value;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
            Appearance.Changed += () => Row.Band.Grid.RefreshCell(this);
        }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public UltraGridBand Band => Row.Band;
        public Appearance Appearance { get; } = new Appearance();

        public object Value
        {
            get { return m_value; }
            set
            {
                SetValue(value);
                Row.Band.Grid.RefreshCell(this);
                Row.Band.Grid.OnAfterCellUpdate(this);
            }
        }

        public string Text
        {
            get
            {
                ValueListItem item = Column.ValueList?.ValueListItems.FirstOrDefault(i => Equals(i.DataValue, m_value));
                return item != null ? item.DisplayText : Convert.ToString(m_value, CultureInfo.CurrentCulture);
            }
        }

        internal void SetValue(object value)
        {
            Type type = Column.DataType;
            if (value != null && type != null && !type.IsInstanceOfType(value))
            {
                value = Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            m_value = value;
        }
    }

    public class UltraGrid : DataGridView
    {
        private const int Indent = 16;
        private readonly List<UltraGridRow> m_shown = new List<UltraGridRow>();
        private bool m_loading;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            RowHeadersWidth = 24;
        }

        /// <summary>
        /// CellChange is raised in this stub only after a changed value is committed, and then
        /// together with AfterCellUpdate. In Infragistics it fires on each keystroke while a cell
        /// is being edited.
        /// </summary>
        public event CellEventHandler CellChange;
        public event CellEventHandler AfterCellUpdate;
        public event CellEventHandler CellListSelect;
        public event RowEventHandler AfterRowInsert;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event EventHandler AfterRowActivate;

        public UltraGridLayout DisplayLayout { get; }
        public new RowsCollection Rows { get; }
        /// <summary>
        /// DataSource is never bound in this stub: rows come only from AddNew, and the data source
        /// serves only to look up bands and column types. DataMember is only stored. Infragistics
        /// fills the grid from the bound source.
        /// </summary>
        public new object DataSource { get; set; }
        public new string DataMember { get; set; }
        public UltraGridRow ActiveRow { get; internal set; }
        public UpdateMode UpdateMode { get; set; }

        internal void OnAfterRowInsert(UltraGridRow row)
        {
            AfterRowInsert?.Invoke(this, new RowEventArgs(row));
        }

        internal void OnAfterCellUpdate(UltraGridCell cell)
        {
            AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));
        }

        internal void OnBeforeRowsDeleted(BeforeRowsDeletedEventArgs e)
        {
            BeforeRowsDeleted?.Invoke(this, e);
        }

        internal void Rebuild()
        {
            List<UltraGridBand> bands = DisplayLayout.Bands.List;
            if (bands.Count == 0)
            {
                return;
            }
            bool loading = m_loading;
            m_loading = true;
            CurrentCell = null;
            base.Rows.Clear();
            m_shown.Clear();
            int count = bands.Max(b => b.ShownColumns.Count());
            if (Columns.Count != count)
            {
                Columns.Clear();
                for (int i = 0; i < count; i++)
                {
                    Columns.Add(new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable });
                }
            }
            for (int i = 0; i < count; i++)
            {
                UltraGridColumn column = bands.Select(b => b.ShownColumns.ElementAtOrDefault(i)).First(c => c != null);
                Columns[i].HeaderText = column.Header.Caption ?? column.Key;
                Columns[i].FillWeight = column.Width > 0 ? column.Width : 100;
            }
            foreach (UltraGridRow row in Rows)
            {
                AddViewRow(row, 0);
            }
            m_loading = loading;
        }

        private void AddViewRow(UltraGridRow row, int depth)
        {
            DataGridViewRow viewRow = new DataGridViewRow();
            List<UltraGridCell> cells = ShownCells(row);
            foreach (UltraGridCell cell in cells)
            {
                viewRow.Cells.Add(cell.Column.IsCheckBox ? new DataGridViewCheckBoxCell() : (DataGridViewCell)new DataGridViewTextBoxCell());
            }
            for (int i = cells.Count; i < Columns.Count; i++)
            {
                viewRow.Cells.Add(new DataGridViewTextBoxCell());
            }
            viewRow.HeaderCell.Value = row.HasChildRows ? (row.Expanded ? "-" : "+") : "";
            viewRow = base.Rows[base.Rows.Add(viewRow)];
            m_shown.Add(row);
            for (int i = 0; i < Columns.Count; i++)
            {
                viewRow.Cells[i].ReadOnly = i >= cells.Count || !IsTextEdit(cells[i]);
                if (i < cells.Count)
                {
                    ShowCell(viewRow.Cells[i], cells[i]);
                }
            }
            if (depth > 0)
            {
                viewRow.DefaultCellStyle.BackColor = SystemColors.Control;
                viewRow.DefaultCellStyle.Padding = new Padding(depth * Indent, 0, 0, 0);
            }
            if (row.Expanded)
            {
                foreach (UltraGridChildBand child in row.ChildBands)
                {
                    foreach (UltraGridRow childRow in child.Rows)
                    {
                        AddViewRow(childRow, depth + 1);
                    }
                }
            }
        }

        private static List<UltraGridCell> ShownCells(UltraGridRow row)
        {
            return row.Band.ShownColumns.Select(c => row.Cells[c.Index]).ToList();
        }

        private static bool IsTextEdit(UltraGridCell cell)
        {
            return cell.Column.CellActivation != Activation.ActivateOnly && !cell.Column.IsCheckBox && cell.Column.ValueList == null;
        }

        private UltraGridCell ViewCell(int row, int column)
        {
            List<UltraGridCell> cells = ShownCells(m_shown[row]);
            return column < cells.Count ? cells[column] : null;
        }

        private static void ShowCell(DataGridViewCell viewCell, UltraGridCell cell)
        {
            viewCell.Value = viewCell is DataGridViewCheckBoxCell ? (object)Equals(cell.Value, true) : cell.Text;
            viewCell.Style.BackColor = cell.Appearance.BackColor;
            viewCell.Style.ForeColor = cell.Appearance.ForeColor;
        }

        internal void RefreshCell(UltraGridCell cell)
        {
            int row = m_shown.IndexOf(cell.Row);
            int column = row < 0 ? -1 : ShownCells(cell.Row).IndexOf(cell);
            if (column < 0)
            {
                return;
            }
            bool loading = m_loading;
            m_loading = true;
            ShowCell(base.Rows[row].Cells[column], cell);
            m_loading = loading;
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            UltraGridCell cell = m_loading || e.RowIndex < 0 ? null : ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell == null)
            {
                return;
            }
            object value = base.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            BeginInvoke((Action)(() =>
            {
                // Text that cannot be converted is dropped without a message, and the cell shows
                // its old value again. Infragistics reports such a data error to the user.
                try
                {
                    if (IsTextEdit(cell))
                    {
                        UserEdit(cell, value, false);
                        return;
                    }
                }
                catch (FormatException)
                {
                }
                RefreshCell(cell);
            }));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.RowIndex < 0)
            {
                return;
            }
            UltraGridRow row = m_shown[hit.RowIndex];
            if (hit.Type == DataGridViewHitTestType.RowHeader && row.HasChildRows)
            {
                row.Expanded = !row.Expanded;
                BeginInvoke((Action)Rebuild);
            }
            UltraGridCell cell = hit.Type == DataGridViewHitTestType.Cell ? ViewCell(hit.RowIndex, hit.ColumnIndex) : null;
            if (cell == null || cell.Column.CellActivation == Activation.ActivateOnly)
            {
                return;
            }
            if (cell.Column.IsCheckBox)
            {
                BeginInvoke((Action)(() => UserEdit(cell, !Equals(cell.Value, true), false)));
            }
            else if (cell.Column.ValueList != null)
            {
                // A value-list cell opens a context menu of the list's display texts, not the
                // drop-down editor Infragistics shows. Picking an item raises CellListSelect, then
                // CellChange, then AfterCellUpdate.
                Rectangle bounds = GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
                ContextMenuStrip menu = new ContextMenuStrip();
                foreach (ValueListItem item in cell.Column.ValueList.ValueListItems)
                {
                    menu.Items.Add(item.DisplayText, null, (s, a) => UserEdit(cell, item.DataValue, true));
                }
                menu.Show(this, bounds.Left, bounds.Bottom);
            }
        }

        private void UserEdit(UltraGridCell cell, object value, bool listSelect)
        {
            object old = cell.Value;
            cell.SetValue(value);
            if (Equals(old, cell.Value))
            {
                return;
            }
            RefreshCell(cell);
            CellEventArgs args = new CellEventArgs(cell);
            if (listSelect)
            {
                CellListSelect?.Invoke(this, args);
            }
            CellChange?.Invoke(this, args);
            AfterCellUpdate?.Invoke(this, args);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == -1)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
                TextRenderer.DrawText(e.Graphics, (string)e.Value, Font, e.CellBounds, ForeColor);
                e.Handled = true;
            }
            else if (ViewCell(e.RowIndex, e.ColumnIndex)?.Column.ValueList != null)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                int x = e.CellBounds.Right - 12;
                int y = e.CellBounds.Top + e.CellBounds.Height / 2 - 2;
                e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 4) });
                e.Handled = true;
            }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (m_loading || CurrentCell == null || m_shown[CurrentCell.RowIndex] == ActiveRow)
            {
                return;
            }
            ActiveRow = m_shown[CurrentCell.RowIndex];
            // The event is raised later through BeginInvoke, and only when the user moves the
            // current cell. Infragistics raises AfterRowActivate during the activation itself.
            BeginInvoke((Action)(() => AfterRowActivate?.Invoke(this, EventArgs.Empty)));
        }
    }
}
