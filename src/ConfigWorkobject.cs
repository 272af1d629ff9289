/*
 * Lets the user give a work object for one robot, either picked from a combo box (checkbox
 * checked) or typed into a text box (unchecked). Toggling the checkbox swaps which control is
 * visible and clears the selection. Edits in either control update SelectedWorkobject and raise
 * DataChanged. DropDown is passed on to the host, which can refill the list through ClearItems and
 * AddItem.
 */
using System;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	public partial class ConfigWorkobject : UserControl
	{
        string _useExisting;
        string _robot;
		CheckState _state;
        string _selectedworkobject;
		ErrorProvider ErrProvider;
		bool haserror;

        public event EventHandler DropDown;
        public event EventHandler DataChanged;

		#region Constructors
		public ConfigWorkobject()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ErrProvider = new ErrorProvider();
		}
		#endregion

		public void ClearItems()
		{
			cmbWorkObject.Items.Clear();
		}

		public void AddItem(object item)
		{
			cmbWorkObject.Items.Add(item);
		}

		/// <summary>
		/// An empty string sets HasError to false and null throws; the icon goes on the control
		/// matching CheckStatus, so set CheckStatus first.
		/// </summary>
		public void SetError(string error)
		{
			if (error == null)
			{
				throw new ArgumentNullException();
			}

			if (CheckStatus == CheckState.Checked)
			{
				ErrProvider.SetIconAlignment(cmbWorkObject,ErrorIconAlignment.MiddleLeft);
				ErrProvider.SetError(cmbWorkObject,error);
			}
			else
			{
				ErrProvider.SetIconAlignment(txtWorkObject,ErrorIconAlignment.MiddleLeft);
				ErrProvider.SetError(txtWorkObject,error);
			}

			if (error.Length != 0)
			{
				this.HasError = true;
			}
			else
			{
				this.HasError = false;
			}
		}

		public bool HasError
		{
			get
			{
				return this.haserror;
			}

			set
			{
				this.haserror = value;
			}
		}

		public string SelectedWorkobject
		{
			get
			{
				return _selectedworkobject;
			}

			// Writing the control's Text raises its TextChanged handler, which sets this property
			// again with the same text, so it stops there.
			set
			{
				_selectedworkobject = value;
				if (_state == CheckState.Unchecked)
				{
					txtWorkObject.Text = value;
				}
				else
				{
					cmbWorkObject.Text = value;
				}
			}
		}

		public CheckState CheckStatus
		{
			get
			{
				return _state;
			}

			// If this changes Checked, CheckedChanged fires and the selection is cleared.
			set
			{
				_state = value;
				chkWorkobject.CheckState = value;
			}
		}

		public string UseExistingText
		{
			get
			{
				return _useExisting;
			}

			set
			{
				_useExisting = value;
				chkWorkobject.Text = value;
			}
		}

		public string Robot
		{
			get 
			{
				return _robot;
			}

			set 
			{
				_robot = value;
				this.lblRobot.Text = value;
			}
		}
		
		private void chkWorkobject_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;

			// _state is set before the selection is cleared so the empty text goes to the newly
			// active control.
			_state = checkBox.CheckState;
			SelectedWorkobject = "";
			DataChanged?.Invoke(this, e);
			
			if (checkBox.Checked)
			{
				cmbWorkObject.Visible = true;
				txtWorkObject.Visible = false;
			}
			else
			{
				cmbWorkObject.Visible = false;
				txtWorkObject.Visible = true;
			}
		}

		private void cmbWorkObject_DropDown(object sender, EventArgs e)
		{
			DropDown?.Invoke(this,e);
		}

		private void txtWorkObject_TextChanged(object sender, EventArgs e)
		{
			SelectedWorkobject = (sender as TextBox).Text;
			DataChanged?.Invoke(this, e);
		}

		private void cmbWorkObject_TextChanged(object sender, EventArgs e)
		{
			SelectedWorkobject = (sender as ComboBox).Text;
			DataChanged?.Invoke(this,e);
		}
	}
}
