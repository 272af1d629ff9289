/*
 * A tool window that, while it exists, handles the shared help button by showing help for the
 * current HelpContext topic.
 */
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIOInternal.GUISupport;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	/// <summary>
	/// Summary description for MultiMoveToolWindow.
	/// </summary>
	public class MultiMoveToolWindow:ToolWindow
	{
		public MultiMoveToolWindow()
		{
			// Creating the window resets the shared help topic to the setup page.
			HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveSetup;
			CommandBarButton btn = CommandBarButton.FromID("HelpHelp");
			btn.UpdateCommandUI +=new UpdateCommandUIEventHandler(btnHelp_UpdateCommandUI);
			btn.ExecuteCommand +=new ExecuteCommandEventHandler(btnHelp_ExecuteCommand);
		}

		public override void Close()
		{
			// Handlers are removed with new delegate instances, which works because delegates
			// compare equal by target and method.
			CommandBarButton btn = CommandBarButton.FromID("HelpHelp");
			btn.UpdateCommandUI -=new UpdateCommandUIEventHandler(btnHelp_UpdateCommandUI);
			btn.ExecuteCommand -=new ExecuteCommandEventHandler(btnHelp_ExecuteCommand);
			base.Close();
		}

		private void btnHelp_ExecuteCommand(object sender, ExecuteCommandEventArgs e)
		{
            DRAVEVIOInternal.GUISupport.HelpServices.ShowHelp(HelpContext.ContextHelpID.ToString());
		}

		private void btnHelp_UpdateCommandUI(object sender, UpdateCommandUIEventArgs e)
		{
			// The help button stays enabled while this window is subscribed.
			e.Enabled = true;
		}
	}
}
