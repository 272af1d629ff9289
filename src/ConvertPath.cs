/*
 * Numbers the move instructions of a selected path procedure, and can add SyncMoveOn and
 * SyncMoveOff action instructions to it. The path to edit is kept in m_Path. InitControl sets it
 * first from the current single selection, and the selection handler then replaces it each time an
 * object is added to the selection. Apply renumbers the path inside one undo step and then closes
 * the tool. Both closing and disposal detach the selection handler, so the panel stops reacting to
 * the selection once it is gone.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using WForms = System.Windows.Forms;

using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Environment;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;


namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	public class ConvertPath : ToolBase
	{
		private UltraNumericEditor numStepID;
		private UltraNumericEditor numStartID;
		private Label lblStepID;
		private Label lblStartID;
		private UltraCheckEditor chkAddSyncMove;
		private System.ComponentModel.IContainer components;
		private System.Resources.ResourceManager m_Resource;
		
		/// <summary>
		/// Path that Apply edits. It stays null when the tool opens without a single path selected,
		/// and it is set back to null when a non-path object is added to the selection.
		/// </summary>
		private RsPathProcedure m_Path;
		
		public ConvertPath()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			m_Resource = new System.Resources.ResourceManager("DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove.MultiMoveStrings", System.Reflection.Assembly.GetExecutingAssembly());
            Disposed += new EventHandler(ConvertPath_Disposed);
			// Subscribed so later selection changes keep the header and the Apply button in step
			// with the selected object. ConvertPath_Close and ConvertPath_Disposed remove the same
			// handler.
			Selection.SelectedObjects.ObjectAdded += new SelectionEventHandler(Selection_ObjectAdded);
			InitControl();
            HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveConvertPath;
		}

		private void InitControl()
		{
			// get header text according to  the selection.
			if (Selection.SelectedObjects.SingleSelectedObject is RsPathProcedure)
			{
				m_Path = Selection.SelectedObjects.SingleSelectedObject as RsPathProcedure;
				HeaderText = m_Resource.GetString("HEADER_CONVERT") + m_Path.Name;
				EnableApplyButton = true;
			}
			else
			{
				HeaderText = m_Resource.GetString("NO_SELECTION");
				EnableApplyButton = false;
			}
			
			lblStartID.Text		= m_Resource.GetString("START_ID");
			lblStepID.Text		= m_Resource.GetString("STEP_ID");
			chkAddSyncMove.Text	= m_Resource.GetString("ADD_SYNC_MOVE_INST");
			
			
			// set the default state 
			ShowApplyButton = true;				
			ShowCloseButton = true;
			
			ApplyButtonText = m_Resource.GetString("BUTTON_APPLY");
			CloseButtonText = m_Resource.GetString("BUTTON_CLOSE");
			Apply += new System.EventHandler(ConvertPath_Apply);
			Close += new System.EventHandler(ConvertPath_Close);

			// enable the apply button only if a path is selected.
			if (Selection.SelectedObjects.SingleSelectedObject is RsPathProcedure)
				EnableApplyButton = true;
			else
				EnableApplyButton = false;			
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			
			}
			base.Dispose( disposing );
		}

		#region Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertPath));
			this.numStepID = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.numStartID = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblStepID = new System.Windows.Forms.Label();
			this.lblStartID = new System.Windows.Forms.Label();
			this.chkAddSyncMove = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).BeginInit();
			this.ToolPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numStepID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStartID)).BeginInit();
			this.SuspendLayout();
			// 
			// ToolPanel
			// 
			this.ToolPanel.Controls.Add(this.chkAddSyncMove);
			this.ToolPanel.Controls.Add(this.numStepID);
			this.ToolPanel.Controls.Add(this.numStartID);
			this.ToolPanel.Controls.Add(this.lblStepID);
			this.ToolPanel.Controls.Add(this.lblStartID);
			resources.ApplyResources(this.ToolPanel, "ToolPanel");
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
			// numStartID
			// 
			resources.ApplyResources(this.numStartID, "numStartID");
			this.numStartID.MinValue = 1;
			this.numStartID.Name = "numStartID";
			this.numStartID.PromptChar = ' ';
			this.numStartID.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.numStartID.Value = 10;
			// 
			// lblStepID
			// 
			resources.ApplyResources(this.lblStepID, "lblStepID");
			this.lblStepID.BackColor = System.Drawing.Color.Transparent;
			this.lblStepID.Name = "lblStepID";
			// 
			// lblStartID
			// 
			resources.ApplyResources(this.lblStartID, "lblStartID");
			this.lblStartID.BackColor = System.Drawing.Color.Transparent;
			this.lblStartID.Name = "lblStartID";
			// 
			// chkAddSyncMove
			// 
			resources.ApplyResources(this.chkAddSyncMove, "chkAddSyncMove");
			this.chkAddSyncMove.BackColor = System.Drawing.Color.Transparent;
			this.chkAddSyncMove.Name = "chkAddSyncMove";
			// 
			// ConvertPath
			// 
			this.Name = "ConvertPath";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).EndInit();
			this.ToolPanel.ResumeLayout(false);
			this.ToolPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numStepID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStartID)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		private void ConvertPath_Apply(object sender, EventArgs e)
		{
			// Running ID value. With start 10 and step 10, move instructions get 10, 20, 30 in
			// path order. Other instructions are passed over and use up no number. The step is
			// read from numStepID each time.
			int iStart		= (int) numStartID.Value;
			bool bSyncMoveOn	= false;
			bool bSyncMoveOff	= false;
			Project.UndoContext.BeginUndoStep(m_Resource.GetString("UNDO_CONVERT_PATH"));
			for (int i=0; i < m_Path.Instructions.Count; i++)
			{
				if (m_Path.Instructions[i] is RsMoveInstruction)
				{
					RsMoveInstruction moveInst 		= m_Path.Instructions[i] as RsMoveInstruction;
					// The ID argument is switched on as well as given a value, and the value is
					// written as text.
					moveInst.InstructionArguments["ID"].Enabled = true;
					moveInst.InstructionArguments["ID"].Value	= iStart.ToString();
					iStart 							= iStart + (int) numStepID.Value;
				
				}
				
				// Only the first and the last instruction decide whether sync instructions are
				// needed. For a one-instruction path, both tests run on the same element.
				if ((i == 0) || (i == m_Path.Instructions.Count-1))
				{
					if (chkAddSyncMove.Checked)
					{
						if (m_Path.Instructions[i] is RsActionInstruction)
						{
							RsActionInstruction actInst = m_Path.Instructions[i] as RsActionInstruction;
							// An action at the start that is not already SyncMoveOn asks for one.
							// An action at the end that is not already SyncMoveOff asks for one.
							// Existing instructions of those names therefore do not cause a second
							// one to be added.
							if ((actInst.Name != "SyncMoveOn") && (i == 0))
								bSyncMoveOn = true;
							if ((actInst.Name != "SyncMoveOff") && (i == m_Path.Instructions.Count-1))
								bSyncMoveOff = true;
						}
						else
						{
							if (i == 0)
								bSyncMoveOn = true;
							// Any other kind of instruction at index 0 asks for SyncMoveOn. It
							// asks for SyncMoveOff only when it is also the last instruction,
							// which means the path holds one instruction. A later index reaching
							// this point is always the last one.
							if ((m_Path.Instructions.Count == 1) || (i > 0))
								bSyncMoveOff = true;
						}
					}
				}
			}
			// The sync instructions are added after the loop, so the instruction count that the
			// loop compares against does not change while it runs.
			if (bSyncMoveOn)
			{
				//add SyncMoveOn inst
				RsActionInstruction actInst = new RsActionInstruction(m_Path.Parent as RsTask, "SyncMoveOn", "Default");
                // SyncMoveOn gets the same "<EXP>" text in both of its arguments, while
                // SyncMoveOff below sets only its first argument.
                actInst.InstructionArguments[0].Value = "<EXP>";
                actInst.InstructionArguments[1].Value = "<EXP>";
				m_Path.Instructions.Add(actInst, null);
			}
			if (bSyncMoveOff)
			{
				//add SyncMoveOff inst
				RsActionInstruction actInst = new RsActionInstruction(m_Path.Parent as RsTask, "SyncMoveOff", "Default");
                actInst.InstructionArguments[0].Value = "<EXP>";
				m_Path.Instructions.Add(actInst);
			}
			// The renumbering and any added sync instructions fall between the same Begin and End
			// calls, so they form one undo step.
			Project.UndoContext.EndUndoStep();
			// close window
			ConvertPath_Close(sender, e);
		}

		private void ConvertPath_Close(object sender, EventArgs e)
		{
            // A new delegate instance still removes the handler, because delegates compare equal
            // by target and method.
            Selection.SelectedObjects.ObjectAdded -= new SelectionEventHandler(Selection_ObjectAdded);
            HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveTools;
            UserControl parent = sender as UserControl;
            // Disposes the control that raised the event. Apply passes its own sender here, so the
            // same control goes away after applying.
            parent.Dispose();
		}

		private void Selection_ObjectAdded(object sender, SelectionEventArgs e)
		{
			// The newly added object replaces the tracked path. Any other kind of object clears it
			// and disables Apply.
			if (e.SelectionObject is RsPathProcedure)
			{
				m_Path = e.SelectionObject as RsPathProcedure;
				HeaderText = m_Resource.GetString("HEADER_CONVERT") + m_Path.Name;
				EnableApplyButton = true;
			}
			else
			{
				m_Path		   = null;
				HeaderText = m_Resource.GetString("NO_SELECTION");
				EnableApplyButton = false;
			}
		}

		private void ConvertPath_Disposed(object sender, EventArgs e)
		{
            Selection.SelectedObjects.ObjectAdded -= new SelectionEventHandler(Selection_ObjectAdded);
		}

	}
}
