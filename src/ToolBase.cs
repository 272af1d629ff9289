/*
 * Base user control for tool panels: a header group box above a button area with Apply and Close
 * buttons, laid out from resources. Properties store their value in a field and push it to the
 * matching control, and button clicks are raised again as the Apply and Close events. The getters
 * return the stored fields, not the controls' state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DRAVEVIOInternal.GUISupport;
using Infragistics.Win.UltraWinGrid;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	public class ToolBase : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Designer container, disposed in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private bool m_ShowApply;
		private bool m_ShowClose;
		private string m_HeaderText;
		private bool m_EnableApply;
		private System.Windows.Forms.Panel ButtonArea;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnClose;
		private bool m_EnableClose;
		private string _applytext;
		private string _closetext;
        public Infragistics.Win.Misc.UltraGroupBox ToolPanel;

		#region Constructors
		public ToolBase()
		{
			InitializeComponent();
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
        /// Designer-generated. ApplyResources sets text, size and position from the control's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBase));
            this.ButtonArea = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.ToolPanel = new Infragistics.Win.Misc.UltraGroupBox();
            this.ButtonArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonArea
            // 
            this.ButtonArea.BackColor = System.Drawing.Color.White;
            this.ButtonArea.Controls.Add(this.btnClose);
            this.ButtonArea.Controls.Add(this.btnApply);
            resources.ApplyResources(this.ButtonArea, "ButtonArea");
            this.ButtonArea.Name = "ButtonArea";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // ToolPanel
            // 
            this.ToolPanel.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            resources.ApplyResources(this.ToolPanel, "ToolPanel");
            this.ToolPanel.Name = "ToolPanel";
            this.ToolPanel.SupportThemes = false;
            this.ToolPanel.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Visual2010;
            // 
            // ToolBase
            // 
            this.Controls.Add(this.ToolPanel);
            this.Controls.Add(this.ButtonArea);
            this.Name = "ToolBase";
            resources.ApplyResources(this, "$this");
            this.ButtonArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Stores the text and shows it on the Apply button at once.
        /// </summary>
        public string ApplyButtonText
		{
			get{return _applytext;}
			set
			{
				_applytext = value;
				btnApply.Text = value;
			}
		}
		public string CloseButtonText
		{
			get{return _closetext;}
			set
			{
				_closetext = value;
				btnClose.Text = value;
			}
		}
		/* * * * * * * * * * * * * * * * * * * * * * * * * * * * *
		 * Public properties
		 * * * * * * * * * * * * * * * * * * * * * * * * * * * * *
		*/
		#region Public properties
		public bool EnableApplyButton
		{
			// Reports the last value set, which is false until the property is first assigned,
			// whatever the button's actual state.
			get {return m_EnableApply;}
			set
			{
				if(value)
				{
					btnApply.Enabled = true;	
				}
				else
				{
					btnApply.Enabled = false;
				}
				m_EnableApply = value;
			}
		}
		public bool EnableCloseButton
		{
			get {return m_EnableClose;}
			set
			{
				if(value)
				{
					btnClose.Enabled = true;
				}
				else
				{
					btnClose.Enabled = false;
				}
				m_EnableClose = value;
			}
		}
		public bool ShowApplyButton
		{
			// Like the Enable properties, the field only follows assignments through this
			// property.
			get {return m_ShowApply;}
			set
			{
				if(value)
				{
					btnApply.Visible = true;
				}
				else
				{
					btnApply.Visible = false;
				}
				m_ShowApply = value;
			}
		}
		public bool ShowCloseButton
		{
			get {return m_ShowClose;}
			set
			{
				if(value)
				{
					btnClose.Visible = true;
				}
				else
				{
					btnClose.Visible = false;
				}
				m_ShowClose = value;
			}
		}
		public string HeaderText
		{
			get{return m_HeaderText;}
			// Sets the group box caption along with the stored value.
			set{ToolPanel.Text = value; m_HeaderText = value;}
		}
		#endregion
		/* * * * * * * * * * * * * * * * * * * * * * * * * * * * *
		 * Events
		 * * * * * * * * * * * * * * * * * * * * * * * * * * * * *
		*/
		#region Events
		public event EventHandler Apply;
		public event EventHandler Close;
		
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Does nothing when no handler is attached.
			Apply?.Invoke(this,e);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close?.Invoke(this,e);
		}
		#endregion
	}
}
