/*
 * Ties the MultiMove menu button to a docked tool window and keeps the button's check mark, the
 * multiMoveLoaded flag and the window in step. The constructor subscribes to project changes and
 * registers the button handlers. The execute handler creates, closes or re-shows the window, while
 * station close and visibility changes reset the flag or the check mark.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIOInternal.GUISupport;
using System.Resources;
using System.Reflection;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	/// <summary>
	/// Summary description for GUIManager.
	/// </summary>
	public class GUIManager
	{
		private CommandBarButton _menuEnable;
		private MultiMoveToolWindow MultiMoveWindow;
		private bool multiMoveLoaded;
		private MultiMoveControl multimoveControl;
        private ResourceManager m_Resource = new ResourceManager("DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove.MultiMoveStrings", Assembly.GetExecutingAssembly());

		public GUIManager()
		{
			Project.ActiveProjectChanged+=new EventHandler(Project_ActiveProjectChanged);
			Register();

		}
			
		/// <summary>
		/// Any exception while finding the button or attaching handlers is discarded, so the button
		/// is then left without these handlers.
		/// </summary>
		void	Register()
		{
			try
			{
				_menuEnable = CommandBarButton.FromID("MultiMove");
				_menuEnable.UpdateCommandUI +=new UpdateCommandUIEventHandler(_menuEnable_UpdateCommandUI);
				_menuEnable.ExecuteCommand +=new ExecuteCommandEventHandler(_menuEnable_ExecuteCommand);
			}
			catch {}

        }

		/// <summary>
		/// The button is enabled only when the active project is a Station with at least one IRC5
		/// controller.
		/// </summary>
		private void _menuEnable_UpdateCommandUI(object sender, UpdateCommandUIEventArgs e)
		{
			Station st = Project.ActiveProject as Station;
			if(st!=null) 
				e.Enabled = st.Irc5Controllers.Count != 0;
			else
				e.Enabled = false;
			
		}

		private void ShowMultiMove()
		{
			MultiMoveWindow = new MultiMoveToolWindow();
			MultiMoveWindow.Caption = m_Resource.GetString("APPLICATION_NAME");
			MultiMoveWindow.PreferredSize = new Size(340,100);
			MultiMoveWindow.DefaultTabVisibility = false;
			MultiMoveWindow.SetTabVisibility("Home",true);
			multimoveControl = new MultiMoveControl();
			MultiMoveWindow.Control = multimoveControl;
			DRAVEVIO.Robotics.RobotStudio.Environment.UIEnvironment.Windows.AddDocked(MultiMoveWindow,DockStyle.Right);
			multiMoveLoaded = true;
			MultiMoveWindow.VisibleChanged +=new EventHandler(MultiMoveWindow_VisibleChanged);
		}

		/// <summary>
		/// Checked and loaded closes the window, and unchecked and not loaded creates it. Unchecked
		/// but loaded means the window is hidden, so it is shown again and the control refreshed.
		/// Checked but not loaded does nothing.
		/// </summary>
		private void _menuEnable_ExecuteCommand(object sender, ExecuteCommandEventArgs e)
		{
			if(_menuEnable.DefaultChecked && multiMoveLoaded)
			{
				MultiMoveWindow.Close();
				multiMoveLoaded = false;
				_menuEnable.DefaultChecked = false;
			}
			else if(multiMoveLoaded == false && _menuEnable.DefaultChecked == false)
			{
				ShowMultiMove();
				_menuEnable.DefaultChecked = true;
			}
			else if(_menuEnable.DefaultChecked == false && multiMoveLoaded)
			{	
				MultiMoveWindow.Visible = true;
				_menuEnable.DefaultChecked = true;
				multimoveControl.UpdateGUI(true);
			}

		}
		
		/// <summary>
		/// A Closed handler is attached to each station that becomes active, so closing it also
		/// closes the window and clears the check mark.
		/// </summary>
		private void Project_ActiveProjectChanged(object sender, EventArgs e)
		{
			Station stn = Project.ActiveProject as Station;
			if(stn!=null)
				stn.Closed +=new EventHandler(_stn_Closed);
		}

		private void _stn_Closed(object sender, EventArgs e)
		{
			if(multiMoveLoaded)
			{
				multiMoveLoaded =false;
				MultiMoveWindow.Close();
				_menuEnable.DefaultChecked = false;
			}
		}

		/// <summary>
		/// Mirrors visibility onto the check mark, so a window hidden some other way leaves the
		/// button unchecked and sends the next click to the re-show branch.
		/// </summary>
		private void MultiMoveWindow_VisibleChanged(object sender, EventArgs e)
		{
			if(MultiMoveWindow.Visible)
				_menuEnable.DefaultChecked = true;
			else
				_menuEnable.DefaultChecked = false;
	
		}
	}
}
