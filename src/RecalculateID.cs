/*
 * A tool panel that renumbers the ID argument of the move instructions in the selected path
 * procedure. The constructor builds the controls, subscribes to selection changes and calls
 * InitControl, which reads the current single selection. Later ObjectAdded events replace _path
 * and switch the Apply button on or off. Apply walks the path once inside one undo step, tracking
 * SyncMoveOn/SyncMoveOff to know whether a move lies in a synchronized section, then closes the
 * panel. Close and Disposed both unsubscribe from the selection event.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    public class RecalculateID : ToolBase
    {
        private System.Windows.Forms.Label lblStartID;
        private System.Windows.Forms.Label lblStepID;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBetweenSync;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAddID;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numStartID;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numStepID;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The path that Apply edits. It is set from the selection and cleared when a non-path
        /// object is selected; Apply is disabled in that case.
        /// </summary>
        private DRAVEVIO.Robotics.RobotStudio.Stations.RsPathProcedure _path;
        /// <summary>
        /// Supplies every displayed string by key from the add-in's string table.
        /// </summary>
        private System.Resources.ResourceManager _rm;

        public RecalculateID()
        {
            InitializeComponent();
            _rm = new ResourceManager("DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove.MultiMoveStrings", System.Reflection.Assembly.GetExecutingAssembly());
            this.Disposed += new EventHandler(RecalculateID_Disposed);
            // Removed again in both Close and Disposed, so the panel stops tracking the selection
            // once it is gone.
            DRAVEVIO.Robotics.RobotStudio.Selection.SelectedObjects.ObjectAdded += Selection_ObjectAdded;
            HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoverecalculateID;
            // Must run after _rm is created, because InitControl reads all label texts from it.
            InitControl();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecalculateID));
            this.lblStartID = new System.Windows.Forms.Label();
            this.lblStepID = new System.Windows.Forms.Label();
            this.chkBetweenSync = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkAddID = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.numStartID = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numStepID = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).BeginInit();
            this.ToolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStepID)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolPanel
            // 
            this.ToolPanel.Controls.Add(this.numStepID);
            this.ToolPanel.Controls.Add(this.numStartID);
            this.ToolPanel.Controls.Add(this.chkAddID);
            this.ToolPanel.Controls.Add(this.chkBetweenSync);
            this.ToolPanel.Controls.Add(this.lblStepID);
            this.ToolPanel.Controls.Add(this.lblStartID);
            resources.ApplyResources(this.ToolPanel, "ToolPanel");
            // 
            // lblStartID
            // 
            resources.ApplyResources(this.lblStartID, "lblStartID");
            this.lblStartID.BackColor = System.Drawing.Color.Transparent;
            this.lblStartID.Name = "lblStartID";
            // 
            // lblStepID
            // 
            resources.ApplyResources(this.lblStepID, "lblStepID");
            this.lblStepID.BackColor = System.Drawing.Color.Transparent;
            this.lblStepID.Name = "lblStepID";
            // 
            // chkBetweenSync
            // 
            resources.ApplyResources(this.chkBetweenSync, "chkBetweenSync");
            this.chkBetweenSync.BackColor = System.Drawing.Color.Transparent;
            this.chkBetweenSync.Name = "chkBetweenSync";
            // 
            // chkAddID
            // 
            resources.ApplyResources(this.chkAddID, "chkAddID");
            this.chkAddID.BackColor = System.Drawing.Color.Transparent;
            this.chkAddID.Name = "chkAddID";
            // 
            // numStartID
            // 
            resources.ApplyResources(this.numStartID, "numStartID");
            this.numStartID.MinValue = 1;
            this.numStartID.Name = "numStartID";
            this.numStartID.PromptChar = ' ';
            this.numStartID.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numStartID.Value = 10;
            // 
            // numStepID
            // 
            resources.ApplyResources(this.numStepID, "numStepID");
            this.numStepID.MinValue = 1;
            this.numStepID.Name = "numStepID";
            this.numStepID.PromptChar = ' ';
            this.numStepID.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numStepID.Value = 10;
            // 
            // RecalculateID
            // 
            this.Name = "RecalculateID";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).EndInit();
            this.ToolPanel.ResumeLayout(false);
            this.ToolPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStepID)).EndInit();
            this.ResumeLayout(false);
        }

        private void InitControl()
        {
            try
            {
                // Only a single selected path procedure enables Apply; any other selection shows
                // the no-selection header.
                if ((DRAVEVIO.Robotics.RobotStudio.Selection.SelectedObjects.SingleSelectedObject is DRAVEVIO.Robotics.RobotStudio.Stations.RsPathProcedure))
                {
                    _path = DRAVEVIO.Robotics.RobotStudio.Selection.SelectedObjects.SingleSelectedObject as DRAVEVIO.Robotics.RobotStudio.Stations.RsPathProcedure;
                    this.HeaderText = _rm.GetString("SELECTED") + this._path.Name;
                    this.EnableApplyButton = true;
                }
                else
                {
                    this.HeaderText = _rm.GetString("NO_SELECTION");
                    this.EnableApplyButton = false;
                }
                this.lblStartID.Text = _rm.GetString("START_ID");
                this.lblStepID.Text = _rm.GetString("STEP_ID");
                this.chkAddID.Text = _rm.GetString("ADD_ID");
                this.chkBetweenSync.Text = _rm.GetString("ADD_BEFORE_AFTER_SYNC");
                this.ShowApplyButton = true;
                this.ShowCloseButton = true;
                this.ApplyButtonText = _rm.GetString("BUTTON_APPLY");
                this.CloseButtonText = _rm.GetString("BUTTON_CLOSE");
                // The Apply and Close handlers are attached here, after the text setup. An
                // exception in this block is only logged.
                this.Apply += new EventHandler(RecalculateID_Apply);
                this.Close += new EventHandler(RecalculateID_Close);
            }
            catch (Exception e)
            {
                Logger.AddMessage(new LogMessage(e.Message));
            }
            
        }

        /// <summary>
        /// idvalue advances by the step after every move, whether or not that move's ID was
        /// written, so IDs follow each move's position. For example, with start 10, step 10 and
        /// moves A, B, C, where only C is between sync instructions, C gets 30.
        /// </summary>
        private void RecalculateID_Apply(object sender, EventArgs e)
        {
            bool allowidwrite = false;
            int idvalue = (int)this.numStartID.Value;
            // Every argument change lies between BeginUndoStep and EndUndoStep, so one undo
            // reverts the whole renumbering.
            Project.UndoContext.BeginUndoStep(_rm.GetString("UNDO_RECALCULATE_ID"));
            foreach (RsInstruction instruction in _path.Instructions)
            {
                if (instruction is RsActionInstruction)
                {
                    RsActionInstruction actionInstruction = instruction as RsActionInstruction;
                    // allowidwrite is true from a SyncMoveOn until the next SyncMoveOff. Moves
                    // before the first SyncMoveOn count as outside.
                    if ((actionInstruction.Name == "SyncMoveOn"))
                        allowidwrite = true;
                    else if ((actionInstruction.Name == "SyncMoveOff"))
                        allowidwrite = false;

                }
                else if (instruction is RsMoveInstruction)
                {
                    // There are three modes. With the sync box checked, only moves inside a sync
                    // section get an ID. With both boxes unchecked, every move gets one. With only
                    // add-ID checked, moves that already have a non-empty ID are renumbered, and
                    // their Enabled flag is left as it is.
                    if (chkBetweenSync.Checked && allowidwrite && instruction is RsMoveInstruction)
                    {
                        instruction.InstructionArguments["ID"].Enabled = true;
                        instruction.InstructionArguments["ID"].Value = idvalue.ToString();
                    }
                    else if (!chkBetweenSync.Checked && (instruction is RsMoveInstruction) && (!chkAddID.Checked))
                    {
                        instruction.InstructionArguments["ID"].Enabled = true;
                        instruction.InstructionArguments["ID"].Value = idvalue.ToString();
                    }
                    else if (!chkBetweenSync.Checked && (instruction is RsMoveInstruction) && (chkAddID.Checked) && (instruction.InstructionArguments["ID"].Value.Length != 0))
                    {
                        instruction.InstructionArguments["ID"].Value = idvalue.ToString();
                    }
                    idvalue += (int)numStepID.Value;
                }
            }
            Project.UndoContext.EndUndoStep();
            RecalculateID_Close(sender, e);
        }

        private void RecalculateID_Close(object sender, EventArgs e)
        {
            DRAVEVIO.Robotics.RobotStudio.Selection.SelectedObjects.ObjectAdded -= Selection_ObjectAdded;
            // Switches the help context back from this tool's topic to the general topic.
            HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveTools;
            // The sender is cast to UserControl and disposed, which ends the panel and fires
            // RecalculateID_Disposed.
            UserControl mytool = sender as UserControl;
            mytool.Dispose();
        }

        void Selection_ObjectAdded(object sender, SelectionEventArgs e)
        {
            // Any non-path selection clears _path, so Apply cannot act on a path that is no longer
            // selected.
            if ((e.SelectionObject is DRAVEVIO.Robotics.RobotStudio.Stations.RsPathProcedure))
            {
                _path = e.SelectionObject as DRAVEVIO.Robotics.RobotStudio.Stations.RsPathProcedure;
                this.HeaderText = _rm.GetString("SELECTED") + this._path.Name;
                this.EnableApplyButton = true;
            }
            else
            {
                _path = null;
                this.HeaderText = _rm.GetString("NO_SELECTION");
                this.EnableApplyButton = false;
            }
        }

        void RecalculateID_Disposed(object sender, EventArgs e)
        {
            try
            {
                // Close may already have removed this handler; any exception here is ignored so
                // that disposal continues.
                DRAVEVIO.Robotics.RobotStudio.Selection.SelectedObjects.ObjectAdded -= Selection_ObjectAdded;
            }
            catch
            {
            }
        }
    }
}
