/*
 * Shows a fixed tool-window dialog with a message, an OK button and three radio buttons, and lets
 * the caller set their texts and states and read back the chosen option. Every property setter
 * stores its value in a backing field and pushes it to its control. The CheckedChanged handlers
 * copy each button's state back into the Option properties, so after the dialog closes the getters
 * reflect the user's choice. The buttons share one panel, so checking one unchecks the others,
 * which runs their handlers with false.
 */
using System;
using System.Windows.Forms;

using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Environment;

using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    public partial class StartPositionWindow : Form
    {
        #region CTOR & PRIVATE DATA

        /// <summary>
        /// The text getters return these fields, so they stay null until assigned through their
        /// property, even though the controls show resource text.
        /// </summary>
        string _opt1, _opt2, _opt3;
        bool _opt2enable, _opt1Checked, _opt2Checked, _opt3Checked;
        string _message, _buttontext;

        #endregion

        #region Construction
        public StartPositionWindow()
        {
            // Must run first: it creates the controls and wires the CheckedChanged handlers, so
            // checking rbCalculated afterwards also sets the Option1 field to true.
            InitializeComponent();

            // enable first button in the group
            rbCalculated.Checked = true;
        }

        #endregion

        #region Interface
        public string Message
        {
            get { return _message; }
            set { _message = value; this.MessageArea.Text = value; }

        }

        public string ButtonText
        {
            get { return _buttontext; }
            set { _buttontext = value; this.btnOK.Text = value; }
        }

        public string OptionButton1Text
        {
            get { return _opt1; }
            set { _opt1 = value; this.rbCalculated.Text = value; }
        }

        public string OptionButton2Text
        {
            get { return _opt2; }
            set { _opt2 = value; this.rbManual.Text = value; }
        }

        public string OptionButton3Text
        {
            get { return _opt3; }
            set { _opt3 = value; this.rbCurrent.Text = value; }
        }

        public bool EnableOption2
        {
            get { return _opt2enable; }
            set { _opt2enable = value; this.rbManual.Enabled = value; }
        }

        public bool Option1Checked
        {
            get { return _opt1Checked; }
            set { _opt1Checked = value; this.rbCalculated.Checked = value; }
        }

        public bool Option2Checked
        {
            get { return _opt2Checked; }
            set { _opt2Checked = value; this.rbManual.Checked = value; }
        }

        public bool Option3Checked
        {
            get { return _opt3Checked; }
            set { _opt3Checked = value; this.rbCurrent.Checked = value; }

        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rbCalculated_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // Assigning the button's own value back to Checked leaves the control unchanged and
            // raises no new event, so this does not recurse.
            this.Option1Checked = rb.Checked;
        }

        private void rbManual_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            this.Option2Checked = rb.Checked;
        }

        private void rbCurrent_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            this.Option3Checked = rb.Checked;
        }

    }
}
