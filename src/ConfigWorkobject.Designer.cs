namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	partial class ConfigWorkobject
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblRobot;
		private System.Windows.Forms.ComboBox cmbWorkObject;
		private System.Windows.Forms.TextBox txtWorkObject;
		private System.Windows.Forms.CheckBox chkWorkobject;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigWorkobject));
			this.lblRobot = new System.Windows.Forms.Label();
			this.cmbWorkObject = new System.Windows.Forms.ComboBox();
			this.txtWorkObject = new System.Windows.Forms.TextBox();
			this.chkWorkobject = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblRobot
			// 
			resources.ApplyResources(this.lblRobot, "lblRobot");
			this.lblRobot.Name = "lblRobot";
			// 
			// cmbWorkObject
			// 
			resources.ApplyResources(this.cmbWorkObject, "cmbWorkObject");
			this.cmbWorkObject.FormattingEnabled = true;
			this.cmbWorkObject.Name = "cmbWorkObject";
			this.cmbWorkObject.TextChanged += new System.EventHandler(this.cmbWorkObject_TextChanged);
			this.cmbWorkObject.DropDown += new System.EventHandler(this.cmbWorkObject_DropDown);
			// 
			// txtWorkObject
			// 
			resources.ApplyResources(this.txtWorkObject, "txtWorkObject");
			this.txtWorkObject.Name = "txtWorkObject";
			this.txtWorkObject.TextChanged += new System.EventHandler(this.txtWorkObject_TextChanged);
			// 
			// chkWorkobject
			// 
			resources.ApplyResources(this.chkWorkobject, "chkWorkobject");
			this.chkWorkobject.Name = "chkWorkobject";
			this.chkWorkobject.UseVisualStyleBackColor = true;
			this.chkWorkobject.CheckedChanged += new System.EventHandler(this.chkWorkobject_CheckedChanged);
			// 
			// ConfigWorkobject
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkWorkobject);
			this.Controls.Add(this.txtWorkObject);
			this.Controls.Add(this.cmbWorkObject);
			this.Controls.Add(this.lblRobot);
			this.Name = "ConfigWorkobject";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
