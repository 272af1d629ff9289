/*
 * A fixed tool-window form with two header labels above a grouped item list. Callers set the
 * headers, then fill the list with AddGroup and AddGroupItem.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DRAVEVIOInternal.GUISupport;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	/// <summary>
	/// Summary description for MessageWindow.
	/// </summary>
	public class MessageWindow : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label lblDescriptionHeader;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebErrorList;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the group last created by AddGroup, which is where AddGroupItem adds, so AddGroup
		/// must come first.
		/// </summary>
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup _group;
		private string descriptionheader;
		private string header;



		public MessageWindow()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageWindow));
			this.lblHeader = new System.Windows.Forms.Label();
			this.lblDescriptionHeader = new System.Windows.Forms.Label();
			this.uebErrorList = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			((System.ComponentModel.ISupportInitialize)(this.uebErrorList)).BeginInit();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			resources.ApplyResources(this.lblHeader, "lblHeader");
			this.lblHeader.Name = "lblHeader";
			// 
			// lblDescriptionHeader
			// 
			resources.ApplyResources(this.lblDescriptionHeader, "lblDescriptionHeader");
			this.lblDescriptionHeader.Name = "lblDescriptionHeader";
			// 
			// uebErrorList
			// 
			resources.ApplyResources(this.uebErrorList, "uebErrorList");
			this.uebErrorList.Name = "uebErrorList";
			this.uebErrorList.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Toolbox;
			this.uebErrorList.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.VisualStudio2005;
			// 
			// MessageWindow
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.uebErrorList);
			this.Controls.Add(this.lblDescriptionHeader);
			this.Controls.Add(this.lblHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "MessageWindow";
			((System.ComponentModel.ISupportInitialize)(this.uebErrorList)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Each call starts a new group and makes it the target for later items, and earlier groups
		/// keep their items.
		/// </summary>
		public void AddGroup(string text)
		{
			_group = this.uebErrorList.Groups.Add();
			_group.Text = text;
		}

		/// <summary>
		/// Items use button appearance without the default image, and this call throws if no group
		/// exists yet.
		/// </summary>
		public void AddGroupItem(string text)
		{
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem item = _group.Items.Add(text);
			item.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.ItemWithButtonAppearance;
			item.Settings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
			item.Text = text;
		}
		/// <summary>
		/// The setter stores the value and copies it to the label in one step, keeping the two
		/// equal.
		/// </summary>
		public string Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
				lblHeader.Text = value;
			}
		}
		public string DescriptionHeader
		{
			get
			{
				return descriptionheader;
			}
			set
			{
				descriptionheader = value;
				lblDescriptionHeader.Text = value;
			}
		}
	}
}
