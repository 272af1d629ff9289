/*
 * Creates a task list variable with a user-chosen name, whose value is built from the checked
 * tasks of one controller. The list view shows every task of the controller, checked at start.
 * Edits to the name or to the check boxes call VariableValid, which updates the error icon and the
 * Apply button. On Apply the checked items are resolved to tasks. DataTools.BuildTasksData turns
 * them into the data text, and DataTools.AddTasksListToTask writes the variable under the entered
 * name within one undo step before the tool closes.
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
	public class CreateTaskList : ToolBase
	{
		private System.Resources.ResourceManager	m_Resource;
		private System.Windows.Forms.ErrorProvider	m_ErrorProvider = new ErrorProvider();
		private RsIrc5Controller	m_CurrentController;
		/// <summary>
		/// Rebuilt on each Apply in list view order. The same collection both supplies the tasks
		/// named in the data and is handed on to receive the variable.
		/// </summary>
		private System.Collections.ArrayList	m_Tasks = new ArrayList();
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtTaskListName;
		private System.Windows.Forms.ListView lvwTasksIncluded;
		private System.Windows.Forms.Label lblTaskListPreviewHeader;
		// constructor
		public CreateTaskList(RsIrc5Controller controller)
		{
			//Resource loader
			m_Resource = new System.Resources.ResourceManager("DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove.MultiMoveStrings", System.Reflection.Assembly.GetExecutingAssembly());
						
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The controller has to be set before InitControl, which lists its tasks.
			m_CurrentController = controller;
			InitControl();
            HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveCreateTasklist;
		}

		private void InitControl()
		{
			HeaderText = m_Resource.GetString("TXT_CREATE_TASKLIST") ;
			EnableApplyButton = false;
		    EnableCloseButton = true;
			ShowApplyButton = true;				
			ShowCloseButton = true;
	
			Apply += new System.EventHandler(CreateTaskList_Apply);
			Close += new System.EventHandler(CreateTaskList_Close);

			lblName.Text				= m_Resource.GetString("TASKLIST_NAME");
			lblTaskListPreviewHeader.Text = m_Resource.GetString("TASKLIST_TASKS");
			ApplyButtonText					= m_Resource.GetString("BUTTON_CREATE");
			CloseButtonText					= m_Resource.GetString("BUTTON_CLOSE");

			// clear old items
			lvwTasksIncluded.Items.Clear();

			// iterate through the tasks and add them to the collection			
			foreach (RsTask task in m_CurrentController.Tasks)
            {
				ListViewItem item = lvwTasksIncluded.Items.Add(task.Name);
				// Every task starts checked, so by default the list covers all tasks of the
				// controller.
				item.Checked = true;
			}
			
			// Attached after the list is filled, so only later check-box changes revalidate the
			// name.
			lvwTasksIncluded.ItemChecked += new ItemCheckedEventHandler(lvwTasksIncluded_ItemChecked);
		}

		private void lvwTasksIncluded_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			VariableValid();
		}

		private void CreateTaskList_Close(object sender, EventArgs e)
		{
            HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveTools;

            // get the parent usercontrol
            UserControl parent = sender as UserControl;
            parent.Dispose();
        }
		
		private void CreateTaskList_Apply(object sender, EventArgs e)
		{
			//check if variable valid
			if (!VariableValid())
				return;
			
			// clear	
			Project.UndoContext.BeginUndoStep(m_Resource.GetString("UNDO_TASKLIST"));
			// Cleared so that tasks from an earlier Apply are not carried over.
			m_Tasks.Clear();
			
			// add all slected task to the collection
			foreach (ListViewItem item in lvwTasksIncluded.Items)
			{
				if (item.Checked)
					m_Tasks.Add(Task.FindTaskByName(m_CurrentController, item.Text));
					
			}

			// build tasks data
			String tasksData = DataTools.BuildTasksData(m_Tasks);
			// The checked tasks both receive the variable and make up its value. Unchecking a task
			// therefore removes it from both.
			DataTools.AddTasksListToTask(m_Tasks, txtTaskListName.Text, tasksData);			
			// Closing happens before EndUndoStep, inside the open undo step.
			CreateTaskList_Close(sender, e);			
			Project.UndoContext.EndUndoStep();
		}

		private void txtTaskListName_TextChanged(object sender, System.EventArgs e)
		{
			VariableValid();
		}
		private bool VariableValid()
		{
			// Removes any earlier error so that a corrected name no longer shows the icon. The
			// valid and empty paths below set no error text of their own.
			m_ErrorProvider.SetError(txtTaskListName, "");            

			// An empty name disables Apply without an error and returns true.
			if (txtTaskListName.Text.Length == 0)
            {
                this.EnableApplyButton = false;
                return true;
            }

            // all checked tasks must be without the task list variable
            foreach (ListViewItem item in lvwTasksIncluded.Items)
            {
                // Tasks left unchecked are not tested, because they will not receive the variable.
                if (!item.Checked)
                    continue;

                // check if the tasks list is already defined in any 
                // module in that task.
                RsTask task = Task.FindTaskByName(m_CurrentController, item.Text);
                // Stops at the first checked task where the name is not accepted in task scope. It
                // reports that name in the error text and disables Apply.
                if (task.IsValidRapidNameInTaskScope(txtTaskListName.Text) == false)
                {
                    m_ErrorProvider.SetIconAlignment(txtTaskListName, ErrorIconAlignment.MiddleLeft);
                    m_ErrorProvider.SetError(txtTaskListName, String.Format(m_Resource.GetString("ERROR_VARIABLE_DEFINED"), txtTaskListName.Text));
                    this.EnableApplyButton = false;
                    return false;
                }
            }
            // Reached when the name is non-empty and accepted by every checked task, including
            // when none is checked.
            this.EnableApplyButton = true;
            return true;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateTaskList));
			this.lblName = new System.Windows.Forms.Label();
			this.txtTaskListName = new System.Windows.Forms.TextBox();
			this.lblTaskListPreviewHeader = new System.Windows.Forms.Label();
			this.lvwTasksIncluded = new System.Windows.Forms.ListView();
			((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).BeginInit();
			this.ToolPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ToolPanel
			// 
			this.ToolPanel.Controls.Add(this.lvwTasksIncluded);
			this.ToolPanel.Controls.Add(this.lblTaskListPreviewHeader);
			this.ToolPanel.Controls.Add(this.txtTaskListName);
			this.ToolPanel.Controls.Add(this.lblName);
			resources.ApplyResources(this.ToolPanel, "ToolPanel");
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.BackColor = System.Drawing.Color.Transparent;
			this.lblName.Name = "lblName";
			// 
			// txtTaskListName
			// 
			resources.ApplyResources(this.txtTaskListName, "txtTaskListName");
			this.txtTaskListName.Name = "txtTaskListName";
			this.txtTaskListName.TextChanged += new System.EventHandler(this.txtTaskListName_TextChanged);
			// 
			// lblTaskListPreviewHeader
			// 
			resources.ApplyResources(this.lblTaskListPreviewHeader, "lblTaskListPreviewHeader");
			this.lblTaskListPreviewHeader.BackColor = System.Drawing.Color.Transparent;
			this.lblTaskListPreviewHeader.Name = "lblTaskListPreviewHeader";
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
			// CreateTaskList
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CreateTaskList";
			((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).EndInit();
			this.ToolPanel.ResumeLayout(false);
			this.ToolPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
