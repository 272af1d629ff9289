// Stand-in for the Infragistics WinForms editors (text, numeric, check, combo) on the Windows Forms controls
// that do the work; only the members MultiMove calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraNumericEditor : NumericUpDown
    {
        public UltraNumericEditor()
        {
            Maximum = int.MaxValue;
        }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        /// <summary>
        /// These four members are only stored in this stub and change nothing on screen, unlike in
        /// Infragistics.
        /// </summary>
        public Appearance Appearance { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public char PromptChar { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
    }

    public class UltraCheckEditor : CheckBox
    {
    }

    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private bool m_beforeDropDownRaised;

        public UltraComboEditor()
        {
            Items = new ValueListItemsCollection(base.Items);
        }

        /// <summary>
        /// Handlers may set Cancel, but this stub never reads it, so the list still drops down. In
        /// Infragistics a cancelled BeforeDropDown keeps the list closed.
        /// </summary>
        public event CancelEventHandler BeforeDropDown;
        public event EventHandler SelectionChanged;

        public new ValueListItemsCollection Items { get; }

        public new ValueListItem SelectedItem
        {
            get { return (ValueListItem)base.SelectedItem; }
            set { base.SelectedItem = value; }
        }

        public new Infragistics.Win.DropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown; }
            set { base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public void CloseUp()
        {
            DroppedDown = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!DroppedDown)
            {
                BeforeDropDown?.Invoke(this, new CancelEventArgs());
                m_beforeDropDownRaised = true;
            }
            base.OnMouseDown(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (!m_beforeDropDownRaised)
            {
                BeforeDropDown?.Invoke(this, new CancelEventArgs());
            }
            m_beforeDropDownRaised = false;
            base.OnDropDown(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectionChanged?.Invoke(this, e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
