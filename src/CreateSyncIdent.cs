/*
 * Creates a sync ident variable with a user-chosen name in the checked tasks of one controller.
 * Every task of the controller is listed with a check box, checked at start. Each edit to the name
 * or to a check box runs VariableValid, which shows or clears an error beside the name and turns
 * Apply on or off. Apply validates again, resolves the checked items to tasks in m_Tasks, and
 * passes them with the name to DataTools.AddSyncIdentToTasks inside an undo step before closing
 * the tool.
 */
using System;
using System.Drawing;
using System.Collections;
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
	public class CreateSyncIdent : ToolBase
	{
		private System.Resources.ResourceManager	m_Resource;
		private System.Windows.Forms.ErrorProvider	m_ErrorProvider = new ErrorProvider();
		private RsIrc5Controller	m_CurrentController;
		/// <summary>
		/// Reused on each Apply. It is cleared first, then filled with the task objects whose list
		/// items are checked, in list order.
		/// </summary>
		private System.Collections.ArrayList	m_Tasks = new ArrayList();
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lvwTasksIncluded;
		private System.Windows.Forms.Label lblCreateInTaskHeader;
		private System.Windows.Forms.TextBox txtSyncIdentName;
		private System.Windows.Forms.Label lblName;
		// constructor
		public CreateSyncIdent(RsIrc5Controller controller)
		{
			//Resource loader
			m_Resource = new System.Resources.ResourceManager("DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove.MultiMoveStrings", System.Reflection.Assembly.GetExecutingAssembly());
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The controller has to be stored before InitControl runs, because InitControl reads
			// its task list to fill the view.
			m_CurrentController = controller;
			InitControl();
            HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveCreateSyncIdent;
		}

		private void InitControl()
		{
			HeaderText = m_Resource.GetString("TXT_CREATE_SYNCIDENT") ;
			// Apply starts disabled until VariableValid accepts a name.
			EnableApplyButton = false;
		    EnableCloseButton = true;
			ShowApplyButton = true;				
			ShowCloseButton = true;
	
			Apply += new System.EventHandler(CreateSyncIdent_Apply);
			Close += new System.EventHandler(CreateSyncIdent_Close);

			// sets the label text
			lblName.Text					= m_Resource.GetString("SYNCIDENT_NAME");
			lblCreateInTaskHeader.Text		= m_Resource.GetString("CREATE_IN_TASK");
			ApplyButtonText					= m_Resource.GetString("BUTTON_CREATE");
			CloseButtonText					= m_Resource.GetString("BUTTON_CLOSE");

			// clear old items
			lvwTasksIncluded.Items.Clear();

			// iterate through the tasks and add them to the collection			
			foreach (RsTask task in m_CurrentController.Tasks)
            {
				// Items hold only the task name. Apply and VariableValid look the task up again by
				// this text with Task.FindTaskByName.
				ListViewItem item = lvwTasksIncluded.Items.Add(task.Name);
				// Tasks are checked before the ItemChecked handler is attached, so filling the
				// list does not trigger validation.
				item.Checked = true;
			}
			
			// event 
			lvwTasksIncluded.ItemChecked += new ItemCheckedEventHandler(lvwTasksIncluded_ItemChecked);
		}
		private void CreateSyncIdent_Close(object sender, EventArgs e)
		{
            HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveTools;

            // get the parent usercontrol
            UserControl parent = sender as UserControl;
            parent.Dispose();
        }
		
		private void CreateSyncIdent_Apply(object sender, EventArgs e)
		{
			//check if variable valid
			if (!VariableValid())
				return;

			// clear	
			Project.UndoContext.BeginUndoStep(m_Resource.GetString("UNDO_SYNCIDENT"));
			m_Tasks.Clear();
			
			// add all slected task to the collection
			foreach (ListViewItem item in lvwTasksIncluded.Items)
			{
				if (item.Checked)
					m_Tasks.Add(Task.FindTaskByName(m_CurrentController, item.Text));
					
			}

			// add sync ident to selected tasks
			DataTools.AddSyncIdentToTasks(m_Tasks, txtSyncIdentName.Text);			
			// The tool is closed before EndUndoStep, so the disposal happens while the undo step
			// is still open.
			CreateSyncIdent_Close(sender, e);
			Project.UndoContext.EndUndoStep();
		}
		
		private void lvwTasksIncluded_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			VariableValid();
		}
		
		private bool VariableValid()
		{
			// Clears any earlier error first. The success path and the empty-name path set no
			// error text, so without this an old icon would stay after the name is corrected.
			m_ErrorProvider.SetError(txtSyncIdentName, "");            

			// An empty name shows no error and returns true, but it leaves Apply disabled.
			if (txtSyncIdentName.Text.Length == 0)
            {
                this.EnableApplyButton = false;
                return true;
            }

            // all checked tasks must be without the sync ident variable
            foreach (ListViewItem item in lvwTasksIncluded.Items)
            {
                // The name only has to be free in tasks that will receive the variable. For
                // example, a name already used in an unchecked task still lets Apply be enabled.
                if (!item.Checked)
                    continue;

                // check if the sync ident is already defined in any 
                // module in that task.
                RsTask task = Task.FindTaskByName(m_CurrentController, item.Text);
                // The first checked task that does not accept the name in its task scope ends the
                // check. The name is inserted into the error text and Apply is disabled.
                if (task.IsValidRapidNameInTaskScope(txtSyncIdentName.Text) == false)
                {
                    m_ErrorProvider.SetIconAlignment(txtSyncIdentName, ErrorIconAlignment.MiddleLeft);
                    m_ErrorProvider.SetError(txtSyncIdentName, String.Format(m_Resource.GetString("ERROR_VARIABLE_DEFINED"), txtSyncIdentName.Text));
                    this.EnableApplyButton = false;
                    return false;
                }
            }

            // This point is reached when the name is non-empty and accepted in every checked task.
            // That includes the case where no task is checked at all.
            this.EnableApplyButton = true;
            return true;
		}

		private void txtSyncIdentName_TextChanged(object sender, System.EventArgs e)
		{
			VariableValid();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateSyncIdent));
			this.lvwTasksIncluded = new System.Windows.Forms.ListView();
			this.lblCreateInTaskHeader = new System.Windows.Forms.Label();
			this.txtSyncIdentName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).BeginInit();
			this.ToolPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ToolPanel
			// 
			this.ToolPanel.Controls.Add(this.lvwTasksIncluded);
			this.ToolPanel.Controls.Add(this.lblCreateInTaskHeader);
			this.ToolPanel.Controls.Add(this.txtSyncIdentName);
			this.ToolPanel.Controls.Add(this.lblName);
			resources.ApplyResources(this.ToolPanel, "ToolPanel");
			// 
			// lvwTasksIncluded
			// 
			resources.ApplyResources(this.lvwTasksIncluded, "lvwTasksIncluded");
			this.lvwTasksIncluded.CheckBoxes = true;
			this.lvwTasksIncluded.MultiSelect = false;
			this.lvwTasksIncluded.Name = "lvwTasksIncluded";
			this.lvwTasksIncluded.UseCompatibleStateImageBehavior = false;
			this.lvwTasksIncluded.View = System.Windows.Forms.View.List;
			// 
			// lblCreateInTaskHeader
			// 
			resources.ApplyResources(this.lblCreateInTaskHeader, "lblCreateInTaskHeader");
			this.lblCreateInTaskHeader.BackColor = System.Drawing.Color.Transparent;
			this.lblCreateInTaskHeader.Name = "lblCreateInTaskHeader";
			// 
			// txtSyncIdentName
			// 
			resources.ApplyResources(this.txtSyncIdentName, "txtSyncIdentName");
			this.txtSyncIdentName.Name = "txtSyncIdentName";
			this.txtSyncIdentName.TextChanged += new System.EventHandler(this.txtSyncIdentName_TextChanged);
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.BackColor = System.Drawing.Color.Transparent;
			this.lblName.Name = "lblName";
			// 
			// CreateSyncIdent
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CreateSyncIdent";
			((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).EndInit();
			this.ToolPanel.ResumeLayout(false);
			this.ToolPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
