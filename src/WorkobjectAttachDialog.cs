/*
 * Dialog that asks the user to pick one mechanical unit from an array. The combo box is refilled
 * with unit names, in array order, each time it opens. OK is enabled only while a non-empty name
 * is selected. Clicking OK stores the unit at the selected index and closes the dialog, and the
 * caller reads SelectedMechUnit afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio.Stations;



namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	public class WorkobjectAttachDialog : System.Windows.Forms.Form
	{
		#region Variables
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Dialog texts are loaded by key from this assembly's string resources.
        /// </summary>
        private System.Resources.ResourceManager m_Resource = new System.Resources.ResourceManager("DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove.MultiMoveStrings", System.Reflection.Assembly.GetExecutingAssembly());
		private System.Windows.Forms.Button btnOK;
		private DRAVEVIO.Robotics.RobotStudio.Stations.RsMechanicalUnit[]	_mechunits;
		private DRAVEVIO.Robotics.RobotStudio.Stations.RsMechanicalUnit _selectedmechunit;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblComboboxDescription;
		private System.Windows.Forms.ComboBox cmbMechUnits;
		private System.Windows.Forms.Label lblDescription;
		#endregion
		#region Constructors
		public WorkobjectAttachDialog(DRAVEVIO.Robotics.RobotStudio.Stations.RsMechanicalUnit[] mechunits)
		{
			InitializeComponent();
			_mechunits = mechunits;
			this.Text = m_Resource.GetString("MECHUNIT_DIALOG_HEADER");	
			lblComboboxDescription.Text = m_Resource.GetString("MECHUNIT_DIALOG_SELECT");
			lblDescription.Text = m_Resource.GetString("MECHUNIT_DIALOG_DESCRIPTION");
			// OK starts disabled, so the dialog cannot be accepted before a selection is made.
			btnOK.Enabled = false;
		}
		#endregion
		#region Public properties
		public DRAVEVIO.Robotics.RobotStudio.Stations.RsMechanicalUnit SelectedMechUnit
		{
			get{return _selectedmechunit;}
			set{_selectedmechunit = value;}
		}
		#endregion

		/* * * * * * * * * * * * * * * * * * * * * * * * * * * * *
		 * Event functions
		 * * * * * * * * * * * * * * * * * * * * * * * * * * * * *
		*/
		#region Event functions
		private void cmbMechUnits_DropDown(object sender, System.EventArgs e)
		{
			// Clearing and refilling in array order keeps combo indexes aligned with _mechunits.
			cmbMechUnits.Items.Clear();
			foreach(DRAVEVIO.Robotics.RobotStudio.Stations.RsMechanicalUnit mech in _mechunits)
			{
				cmbMechUnits.Items.Add(mech.Name);
			}
		}

		private void cmbMechUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// An empty unit name does not count as a selection.
			if(cmbMechUnits.SelectedItem != null && cmbMechUnits.SelectedItem.ToString().Length != 0) 
			{
				btnOK.Enabled = true;
			}
			else 
			{
				btnOK.Enabled = false;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is used directly as the array index. This relies on the fill order
			// above. SelectedMechUnit keeps its previous value unless OK is clicked.
			SelectedMechUnit = _mechunits[cmbMechUnits.SelectedIndex];
			this.Close();
		}
		#endregion
		#region Implementation
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

        /// <summary>
        /// Designer-generated. With no control box, OK is the button that closes the form, and
        /// Enter also triggers it as the accept button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkobjectAttachDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblComboboxDescription = new System.Windows.Forms.Label();
            this.cmbMechUnits = new System.Windows.Forms.ComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblComboboxDescription);
            this.panel1.Controls.Add(this.cmbMechUnits);
            this.panel1.Controls.Add(this.lblDescription);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblComboboxDescription
            // 
            resources.ApplyResources(this.lblComboboxDescription, "lblComboboxDescription");
            this.lblComboboxDescription.Name = "lblComboboxDescription";
            // 
            // cmbMechUnits
            // 
            resources.ApplyResources(this.cmbMechUnits, "cmbMechUnits");
            this.cmbMechUnits.FormattingEnabled = true;
            this.cmbMechUnits.Name = "cmbMechUnits";
            this.cmbMechUnits.SelectedIndexChanged += new System.EventHandler(this.cmbMechUnits_SelectedIndexChanged);
            this.cmbMechUnits.DropDown += new System.EventHandler(this.cmbMechUnits_DropDown);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // WorkobjectAttachDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkobjectAttachDialog";
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
	}
}
