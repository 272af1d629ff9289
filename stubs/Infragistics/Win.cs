// Stand-in for the Infragistics WinForms base library (Infragistics.Win): appearances, value lists and the
// shared enums; only the members MultiMove calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// Has no Default member, which the Infragistics enum has.
    /// </summary>
    public enum DefaultableBoolean { True, False }
    public enum GradientStyle { Horizontal, Vertical }
    public enum Alpha { Transparent }
    public enum UIElementButtonStyle { FlatBorderless }
    public enum DropDownStyle { DropDown, DropDownList }
    public enum ButtonDisplayStyle { OnRight, Always }

    public class Appearance
    {
        private Color m_backColor;
        private Color m_foreColor;
        private Image m_image;

        internal event Action Changed;

        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; Changed?.Invoke(); }
        }

        public Color ForeColor
        {
            get { return m_foreColor; }
            set { m_foreColor = value; Changed?.Invoke(); }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; Changed?.Invoke(); }
        }

        /// <summary>
        /// The second back colour, gradient style, border colour and theme alpha are stored but
        /// never read by any stub control, whereas Infragistics controls paint with them.
        /// </summary>
        public Color BackColor2 { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
    }

    public class ValueListItem
    {
        private string m_displayText;

        public object DataValue { get; set; }
        public Appearance Appearance { get; } = new Appearance();

        public string DisplayText
        {
            get { return m_displayText ?? Convert.ToString(DataValue); }
            set { m_displayText = value; }
        }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> m_items = new List<ValueListItem>();
        private readonly IList m_mirror;

        internal ValueListItemsCollection(IList mirror = null)
        {
            m_mirror = mirror;
        }

        public ValueListItem this[int index]
        {
            get { return m_items[index]; }
        }

        public ValueListItem Add(ValueListItem item)
        {
            m_items.Add(item);
            m_mirror?.Add(item);
            return item;
        }

        public ValueListItem Add(object dataValue)
        {
            return Add(new ValueListItem { DataValue = dataValue });
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            return Add(new ValueListItem { DataValue = dataValue, DisplayText = displayText });
        }

        public void Clear()
        {
            m_items.Clear();
            m_mirror?.Clear();
        }

        public IEnumerator<ValueListItem> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ValueList
    {
        public ValueList(int id)
        {
        }

        internal ValueList()
        {
        }

        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { IncludeLiterals }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabOrientation { LeftTop }
}
