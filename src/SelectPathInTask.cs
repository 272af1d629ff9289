/*
 * A composite control with an enable check box, a read-only task name and a path combo box, whose
 * labels are set through properties. Each property setter stores the value in a field and copies
 * it to its control, and the getters return the field. The host fills the combo with
 * PathItemsClear and PathItemAdd. DropDown is forwarded so the host can refill the combo before
 * the list opens. The host reads SelectedPath after SelectionChanged, and CheckChanged is raised
 * whenever the check box changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System;
namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    public class SelectPathInTask : UserControl
    {
        string _enabletext;
        bool _enablechecked;

        string _tasktext;
        string _selectedtaskname;

        string _pathtext;
        /// <summary>
        /// Set from the committed combo item; it is null when that item is not an RsPathProcedure.
        /// Setting it from code does not change the combo's selection.
        /// </summary>
        RsPathProcedure _selectedpath;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox CheckBoxEnable;
        private System.Windows.Forms.Label TaskLabel;
        private System.Windows.Forms.TextBox TaskName;
        private System.Windows.Forms.Label PathLabel;
        private System.Windows.Forms.ComboBox SelectPath;

        public event EventHandler CheckChanged;
        public event EventHandler DropDown;
        public event EventHandler SelectionChanged;

        public SelectPathInTask()
        {
            InitializeComponent();
        }

        #region Selectpath
        public void PathItemsClear()
        {
            SelectPath.Items.Clear();
        }

        /// <summary>
        /// Items may be any object; without a DisplayMember the combo shows each item's ToString
        /// text.
        /// </summary>
        public void PathItemAdd(object item)
        {
            SelectPath.Items.Add(item);
        }
        #endregion

        #region Enable
        public string EnableText
        {
            get
            {
                return _enabletext;
            }
            set
            {
                _enabletext = value;
                CheckBoxEnable.Text = value;
            }
        }

        /// <summary>
        /// Setting a new value changes the check box, which raises CheckedChanged and therefore
        /// CheckChanged. The handler then writes the same value back, which does not raise the
        /// event again.
        /// </summary>
        public bool EnableCheckStatus
        {
            get
            {
                return _enablechecked;
            }
            set
            {
                _enablechecked = value;
                CheckBoxEnable.Checked = value;
            }
        }

        /// <summary>
        /// The field is synced from the box first, so host handlers read the new state through
        /// EnableCheckStatus. Exceptions thrown by host handlers are logged as errors instead of
        /// being passed on.
        /// </summary>
        private void CheckBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpcheckbox = sender as CheckBox;
            this.EnableCheckStatus = tmpcheckbox.Checked;
            try
            {
                if (CheckChanged != null)
                    CheckChanged(this, e);
            }
            catch (Exception exc)
            {
                Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
            }
        }

        #endregion

        #region Selected Task
        public string TaskText
        {
            get
            {
                return _tasktext;
            }
            set
            {
                _tasktext = value;
                TaskLabel.Text = value;
            }
        }

        /// <summary>
        /// Only shown to the user; the task name sits in a read-only text box.
        /// </summary>
        public string SelectedTask
        {
            get
            {
                return _selectedtaskname;
            }
            set
            {
                _selectedtaskname = value;
                TaskName.Text = value;
            }
        }
        #endregion

        #region Selected Path
        public string PathText
        {
            get
            {
                return _pathtext;
            }
            set
            {
                _pathtext = value;
                PathLabel.Text = value;
            }
        }

        public RsPathProcedure SelectedPath
        {
            get
            {
                return _selectedpath;
            }
            set
            {
                _selectedpath = value;
            }
        }

        private void SelectPath_DropDown(object sender, EventArgs e)
        {
            if (DropDown != null)
                DropDown(this, e);
        }

        /// <summary>
        /// SelectionChangeCommitted fires for user choices, not when code changes SelectedIndex, so
        /// SelectionChanged is raised only for user choices. Exceptions from the host are logged.
        /// </summary>
        private void SelectPath_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox tmpcombobox = sender as ComboBox;
            try
            {
                SelectedPath = tmpcombobox.SelectedItem as RsPathProcedure;
                if (SelectionChanged != null)
                    SelectionChanged(this, e);
            }
            catch (Exception exc)
            {
                Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPathInTask));
            this.CheckBoxEnable = new System.Windows.Forms.CheckBox();
            this.TaskLabel = new System.Windows.Forms.Label();
            this.TaskName = new System.Windows.Forms.TextBox();
            this.PathLabel = new System.Windows.Forms.Label();
            this.SelectPath = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // CheckBoxEnable
            // 
            resources.ApplyResources(this.CheckBoxEnable, "CheckBoxEnable");
            this.CheckBoxEnable.Name = "CheckBoxEnable";
            this.CheckBoxEnable.UseVisualStyleBackColor = true;
            this.CheckBoxEnable.CheckedChanged += new System.EventHandler(this.CheckBoxEnable_CheckedChanged);
            // 
            // TaskLabel
            // 
            resources.ApplyResources(this.TaskLabel, "TaskLabel");
            this.TaskLabel.Name = "TaskLabel";
            // 
            // TaskName
            // 
            resources.ApplyResources(this.TaskName, "TaskName");
            this.TaskName.Name = "TaskName";
            this.TaskName.ReadOnly = true;
            // 
            // PathLabel
            // 
            resources.ApplyResources(this.PathLabel, "PathLabel");
            this.PathLabel.Name = "PathLabel";
            // 
            // SelectPath
            // 
            resources.ApplyResources(this.SelectPath, "SelectPath");
            this.SelectPath.FormattingEnabled = true;
            this.SelectPath.Name = "SelectPath";
            this.SelectPath.SelectionChangeCommitted += new System.EventHandler(this.SelectPath_SelectionChangeCommitted);
            this.SelectPath.DropDown += new System.EventHandler(this.SelectPath_DropDown);
            // 
            // SelectPathInTask
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SelectPath);
            this.Controls.Add(this.PathLabel);
            this.Controls.Add(this.TaskName);
            this.Controls.Add(this.TaskLabel);
            this.Controls.Add(this.CheckBoxEnable);
            this.Name = "SelectPathInTask";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
