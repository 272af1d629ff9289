namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    partial class StatusWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusWizard));
            this.StatusBar = new System.Windows.Forms.Panel();
            this.Header = new System.Windows.Forms.ToolStrip();
            this.HeaderInfo = new System.Windows.Forms.ToolStripLabel();
            this.ButtonArea = new System.Windows.Forms.Panel();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonPrevious = new System.Windows.Forms.Button();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.ControlArea = new System.Windows.Forms.Panel();
            this.UserControlsArea = new System.Windows.Forms.GroupBox();
            this.btnMisc = new System.Windows.Forms.Button();
            this.Header.SuspendLayout();
            this.ButtonArea.SuspendLayout();
            this.ControlArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusBar
            // 
            this.StatusBar.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.StatusBar, "StatusBar");
            this.StatusBar.Name = "StatusBar";
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            this.Header.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Header.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HeaderInfo});
            this.Header.Name = "Header";
            // 
            // HeaderInfo
            // 
            this.HeaderInfo.Name = "HeaderInfo";
            resources.ApplyResources(this.HeaderInfo, "HeaderInfo");
            // 
            // ButtonArea
            // 
            this.ButtonArea.BackColor = System.Drawing.Color.White;
            this.ButtonArea.Controls.Add(this.btnMisc);
            this.ButtonArea.Controls.Add(this.ButtonCancel);
            this.ButtonArea.Controls.Add(this.ButtonPrevious);
            this.ButtonArea.Controls.Add(this.ButtonNext);
            resources.ApplyResources(this.ButtonArea, "ButtonArea");
            this.ButtonArea.Name = "ButtonArea";
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonPrevious
            // 
            resources.ApplyResources(this.ButtonPrevious, "ButtonPrevious");
            this.ButtonPrevious.Name = "ButtonPrevious";
            this.ButtonPrevious.UseVisualStyleBackColor = true;
            this.ButtonPrevious.Click += new System.EventHandler(this.ButtonPrevious_Click);
            // 
            // ButtonNext
            // 
            resources.ApplyResources(this.ButtonNext, "ButtonNext");
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.UseVisualStyleBackColor = true;
            this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // ControlArea
            // 
            this.ControlArea.BackColor = System.Drawing.Color.White;
            this.ControlArea.Controls.Add(this.UserControlsArea);
            resources.ApplyResources(this.ControlArea, "ControlArea");
            this.ControlArea.Name = "ControlArea";
            // 
            // UserControlsArea
            // 
            resources.ApplyResources(this.UserControlsArea, "UserControlsArea");
            this.UserControlsArea.Name = "UserControlsArea";
            this.UserControlsArea.TabStop = false;
            // 
            // btnMisc
            // 
            resources.ApplyResources(this.btnMisc, "btnMisc");
            this.btnMisc.Name = "btnMisc";
            this.btnMisc.UseVisualStyleBackColor = true;
            this.btnMisc.Click += new System.EventHandler(this.btnMisc_Click);
            // 
            // StatusWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ControlArea);
            this.Controls.Add(this.ButtonArea);
            this.Controls.Add(this.Header);
            this.Controls.Add(this.StatusBar);
            this.Name = "StatusWizard";
            this.Header.ResumeLayout(false);
            this.Header.PerformLayout();
            this.ButtonArea.ResumeLayout(false);
            this.ControlArea.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel StatusBar;
        private System.Windows.Forms.ToolStrip Header;
        private System.Windows.Forms.ToolStripLabel HeaderInfo;
        private System.Windows.Forms.Panel ButtonArea;
        private System.Windows.Forms.Panel ControlArea;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonPrevious;
        private System.Windows.Forms.Button ButtonNext;
        private System.Windows.Forms.GroupBox UserControlsArea;
        private System.Windows.Forms.Button btnMisc;
    }
}
