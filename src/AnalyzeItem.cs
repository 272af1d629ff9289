/*
 * Displays one analysis check as a row made of a status picture and a text label, as used in the
 * analyze wizard's report step. The caller sets ActivityDescription for the text and ChangeState
 * for the status. The state setter swaps in an image embedded alongside MultiMoveControl and makes
 * the text bold only while the check is Analyzing.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;


namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	/// <summary>
	/// Shows one analyze activity together with its status picture.
	/// </summary>
	public class AnalyzeItem : System.Windows.Forms.UserControl
	{

		private System.Windows.Forms.PictureBox StatusPicture;
		private System.Windows.Forms.Label Description;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The last state assigned, returned by ChangeState even when its value matched no case in
		/// the setter.
		/// </summary>
		private AnalyzeStatus _status;
		private string _activitydescription;


		public AnalyzeItem()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Each assignment loads a new Bitmap and builds a new Font from the current one, changing
		/// only the style, so bold is cleared again when the state leaves Analyzing.
		/// </summary>
		public AnalyzeStatus ChangeState
		{
			get
			{
				return this._status;
			}
			set
			{
				this._status = value;
				switch (value)
				{
					case AnalyzeStatus.Analyzing:
						this.StatusPicture.Image = new Bitmap(typeof(MultiMoveControl), "images.current.png");
						this.Description.Font = new Font(this.Description.Font,FontStyle.Bold);
						break;

					case AnalyzeStatus.Error:
						this.StatusPicture.Image = new Bitmap(typeof(MultiMoveControl), "images.error.png");
						this.Description.Font = new Font(this.Description.Font,FontStyle.Regular);
						break;

					case AnalyzeStatus.Ok:
						this.StatusPicture.Image = new Bitmap(typeof(MultiMoveControl), "images.ok.png");
						this.Description.Font = new Font(this.Description.Font,FontStyle.Regular);
						break;

					case AnalyzeStatus.Information:
						this.StatusPicture.Image = new Bitmap(typeof(MultiMoveControl), "images.information.png");
						this.Description.Font = new Font(this.Description.Font,FontStyle.Regular);
						break;

					// A status not listed above is still stored in _status, but the picture and
					// font stay as they were.
					default:
						break;
				}
			}
		}

		public string ActivityDescription
		{
			get
			{
				return this._activitydescription;
			}
			set
			{
				// Keeps the label's text in step with the stored description.
				this._activitydescription = value;
				this.Description.Text = value;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalyzeItem));
			this.StatusPicture = new System.Windows.Forms.PictureBox();
			this.Description = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.StatusPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// StatusPicture
			// 
			resources.ApplyResources(this.StatusPicture, "StatusPicture");
			this.StatusPicture.Name = "StatusPicture";
			this.StatusPicture.TabStop = false;
			// 
			// Description
			// 
			resources.ApplyResources(this.Description, "Description");
			this.Description.Name = "Description";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.Description);
			this.Controls.Add(this.StatusPicture);
			this.Name = "AnalyzeItem";
			((System.ComponentModel.ISupportInitialize)(this.StatusPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
