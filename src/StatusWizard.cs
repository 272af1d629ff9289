/*
 * Implements a step wizard control. A row of images with captions marks each step, a header shows
 * the current step's caption, and a group box hosts the caller's page controls above Cancel,
 * Previous, Next and an optional extra button. PopulateTaskBar must run first; it builds one
 * picture box per TaskbarItem and highlights the current step. Next and Previous then move the
 * highlight, update the header, toggle Previous, switch the Next caption on the last step, and
 * raise BeforeNext, NextClick, PreviousClick, Done and StepChange for the host. Cancel and the
 * extra button only forward their clicks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    // Collection of PictureBoxes
    internal class PictureItems : System.Collections.ReadOnlyCollectionBase
    {
        internal PictureItems()
        {
            this.InnerList.Clear();
        }

        internal void Clear()
        {
            this.InnerList.Clear();
        }

        internal void Add(PictureBox item)
        {
            this.InnerList.Add(item);
        }

        // Gets the PictureBox at the specified index of the collection.
        internal PictureBox this[int index]
        {
            // Casts the stored object back; PopulateTaskBar adds pictures in step order, so the
            // index equals the step number.
            get { return ((PictureBox)this.InnerList[index]); }
        }
    }

    // Collection of TaskbarItems
    public class TaskbarItemsCollection : System.Collections.ReadOnlyCollectionBase
    {
        internal TaskbarItemsCollection()
        {
            this.InnerList.Clear();
        }

        public void Clear()
        {
            this.InnerList.Clear();
        }

        public void Add(TaskbarItem item)
        {
            this.InnerList.Add(item);
        }

        // Gets the TaskbarItem at the specified index of the collection.
        public TaskbarItem this[int index]
        {
            // The index matches the step number StatusWizard uses to read ImageText for the
            // header.
            get { return ((TaskbarItem)this.InnerList[index]); }
        }
    }

    // Object containing taskbar data
    public class TaskbarItem
    {
        private Image _image;
        private string _imagetext;

        internal TaskbarItem()
        {
        }

        // primary image
        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        // string attached to the image
        public string ImageText
        {
            get { return _imagetext; }
            set { _imagetext = value; }
        }

    }

    public partial class StatusWizard : UserControl
    {
        #region Constructor

        public StatusWizard()
        {
            InitializeComponent();
        }

        #endregion

        #region Data declaration

        /// <summary>
        /// Step count and zero-based index of the highlighted step; PopulateTaskBar sets the count
        /// from the collection and clamps the index into range.
        /// </summary>
        private int _noOfSteps;
        private int _currentStep;

        /// <summary>
        /// Picture boxes in step order, rebuilt by each PopulateTaskBar call and null before the
        /// first one.
        /// </summary>
        private PictureItems m_PictureItems;

        private string _headertext;
        private string _headeruserarea;

        /// <summary>
        /// The caller's collection, kept by reference; its ImageText values feed the header as the
        /// step changes.
        /// </summary>
        private TaskbarItemsCollection m_items;

        private bool _enablecancel, _enableprevious, _enablenext, _showMisc;
        private string _textCancel, _textPrevious, _textNext, _textmisc;

        #endregion

        #region Interface

        public int UserAreaWidth
        {
            get { return this.UserControlsArea.Width; }
        }

        public int UserAreaHeight
        {
            get { return this.UserControlsArea.Height; }
        }

        // No of wizard steps
        public int WizardSteps
        {
            get
            {
                return _noOfSteps;
            }
            set
            {
                // Only stores the count. PopulateTaskBar overwrites it with the item count, and
                // the step buttons compare against it to find the last step.
                _noOfSteps = value;
            }
        }

        // Current wizard step
        public int CurrentWizardStep
        {
            // Read-only; only the Next and Previous handlers and the clamp in PopulateTaskBar
            // change it.
            get { return _currentStep; }
        }

        // Task bar header
        public string TaskBarHeader
        {
            get { return _headertext; }
            set { _headertext = value; this.HeaderInfo.Text = value; }
        }

        // User area header
        public string UserHeader
        {
            get { return _headeruserarea; }
            set { _headeruserarea = value; this.UserControlsArea.Text = value; }
        }

        // User controls collection
        public Control.ControlCollection UserAreaControls
        {
            get { return UserControlsArea.Controls; }
        }

        // Control Events
        public void UserAreaControlAdd(Control control)
        {
            UserControlsArea.Controls.Add(control);
        }

        // Control Events
        public void UserAreaClear()
        {
            UserControlsArea.Controls.Clear();
        }

        #endregion

        #region Events

        /// <summary>
        /// Event fired when a step changes
        /// </summary>
        public event StatusWizard.StepEvent StepChange;

        /// <summary>
        /// Event fired before next is pressed
        /// </summary>
        public event StatusWizard.StepEvent BeforeNext;

        public event System.EventHandler CancelClick;
        public event System.EventHandler NextClick;
        public event System.EventHandler PreviousClick;
        public event System.EventHandler Done;
        public event System.EventHandler MiscClick;

        #endregion

        #region Buttons Control Interface

        #region Enable Buttons
        public bool EnableCancelButton
        {
            get { return _enablecancel; }
            // The getter returns the last value assigned here, not the button's current Enabled
            // state.
            set { _enablecancel = value; ButtonCancel.Enabled = value; }

        }

        public bool EnablePreviousButton
        {
            get { return _enableprevious; }
            set { _enableprevious = value; ButtonPrevious.Enabled = value; }

        }

        public bool EnableNextButton
        {
            get { return _enablenext; }
            set { _enablenext = value; ButtonNext.Enabled = value; }

        }


        public bool ShowMiscButton
        {
            get { return _showMisc; }
            set { _showMisc = value; btnMisc.Visible = value; }
        }


        #endregion

        #region Button Texts
        public string CancelButtonText
        {
            get { return _textCancel; }
            set { _textCancel = value; ButtonCancel.Text = value; }

        }

        public string PreviousButtonText
        {
            get { return _textPrevious; }
            set { _textPrevious = value; ButtonPrevious.Text = value; }

        }

        public string NextButtonText
        {
            get { return _textNext; }
            set { _textNext = value; ButtonNext.Text = value; }

        }

        public string MiscButtonText
        {
            get { return _textmisc; }
            set { _textmisc = value; btnMisc.Text = value; }


        }
        #endregion

        #endregion

        private void btnMisc_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (MiscClick != null)
                MiscClick(sender, e);
        }

        // Cancel button pressed
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // if no event, we just fallback to default
            if (CancelClick != null)
                CancelClick(sender, e);
        }

        // Previous button pressed
        private void ButtonPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (PreviousClick != null)
                    PreviousClick(sender, e);

                // Pulls an out-of-range index back to the last step before it is used to index the
                // pictures.
                if ((_currentStep + 1) > WizardSteps)
                    _currentStep = WizardSteps - 1;

                // Moves the highlight: the old picture returns to plain white, and the one before
                // it gets the blue, bordered style.
                m_PictureItems[_currentStep].BackColor = Color.White;
                m_PictureItems[_currentStep].BorderStyle = BorderStyle.None;
                _currentStep--;
                m_PictureItems[_currentStep].BackColor = Color.LightBlue;
                m_PictureItems[_currentStep].BorderStyle = BorderStyle.FixedSingle;

                this.TaskBarHeader = m_items[_currentStep].ImageText;

                // User Controls Area
                if (_currentStep < 1)
                    EnablePreviousButton = false;

                // Leaving the last step restores the Next caption that ButtonNext_Click replaced;
                // e.g. with 3 steps, going from step 2 to step 1 gives 1 + 1 < 3.
                if (_currentStep + 1 < WizardSteps)
                    NextButtonText = MultiMoveStrings.BUTTON_NEXT;

                // Raise step change event
                if (StepChange != null)
                    StepChange(_currentStep);

            }
            catch (Exception exc)
            {
                // Any exception, from a subscriber or from an index outside the collection, is
                // logged as an error instead of propagating, and the step stays as far as it got.
                Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
            }
        }

        // Next button pressed
        private void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Raised with the step being left, before the index changes; if a subscriber
                // throws, the catch below runs and the highlight does not move.
                if (BeforeNext != null)
                    BeforeNext(_currentStep);

                m_PictureItems[_currentStep].BackColor = Color.White;
                m_PictureItems[_currentStep].BorderStyle = BorderStyle.None;
                _currentStep++;

                // Pressing Next on the last step raises Done and clamps back. E.g. with 3 steps,
                // step 2 becomes 3, and 3 + 1 > 3 fires Done and resets the index to 2, so the
                // last picture stays highlighted and NextClick and StepChange still follow.
                if ((_currentStep + 1) > WizardSteps)
                {
                    // raise done event                    
                    if (Done != null)
                        Done(sender, e);

                    _currentStep = WizardSteps - 1;

                }

                m_PictureItems[_currentStep].BackColor = Color.LightBlue;
                m_PictureItems[_currentStep].BorderStyle = BorderStyle.FixedSingle;

                this.TaskBarHeader = m_items[_currentStep].ImageText;

                // user control logic
                if (_currentStep > 0)
                    EnablePreviousButton = true;
                else
                    EnablePreviousButton = false;

                // last step
                if ((_currentStep + 1) == WizardSteps)
                    NextButtonText = MultiMoveStrings.BUTTON_DONE;

                // Raise next event
                if (NextClick != null)
                    NextClick(sender, e);

                // Raise step change event
                if (StepChange != null)
                    StepChange(_currentStep);
            }
            catch (Exception exc)
            {
                Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
            }
        }

        /// <summary>
        /// Populate the taskbar using collection.
        /// </summary>
        /// <param name="items">Taskbar items collection</param>
        public void PopulateTaskBar(TaskbarItemsCollection items)
        {
            // A null collection leaves the control untouched.
            if (items == null)
                return;

            m_items = items;

            m_PictureItems = new PictureItems();

            WizardSteps = items.Count;
            // Keeps the current step valid when the new collection is shorter; e.g. step 4 with 3
            // items becomes step 2.
            if ((_currentStep + 1) > WizardSteps)
                _currentStep = WizardSteps - 1;

            // clear old items first
            for (int index = StatusBar.Controls.Count - 1; index >= 0; index--)
            {
                // Disposing a child removes it from StatusBar.Controls, so the loop runs from the
                // end to keep the remaining indices valid; this clears both pictures and labels.
                StatusBar.Controls[index].Dispose();
            }
            int counter = 0;

            // Total Width of the PictureBoxes
            int totalWidth = 0;

            // Each image takes a fixed 48-pixel box, and the rest of the bar is split into equal
            // gaps before, between and after them. E.g. a 400-pixel bar with 3 items gives 144
            // pixels of images and (400 - 144) / 4 = 64 per gap.
            totalWidth = 48 * items.Count;

            // Calculate the width of each space between PictureBoxes
            int spaceWidth = (StatusBar.Width - totalWidth) / (items.Count + 1);

            // Layout the PictureBoxes
            foreach (TaskbarItem item in items)
            {

                // NEW IMAGE
                PictureBox picture = new PictureBox();

                // Total Width of the PictureBoxes
                picture.Size = new Size(48, 48);
                picture.Image = item.Image;
                // CenterImage does not scale the image; one larger than 48 by 48 is clipped around
                // its center.
                picture.SizeMode = PictureBoxSizeMode.CenterImage;

                // Calculate the Y coordinate
                int y = StatusBar.Height / 2 - picture.Height / 2;

                // Calculate the X coordinate
                int x = (spaceWidth) * (counter + 1) + (picture.Width) * (counter);

                // X places picture n after n + 1 gaps and n earlier pictures. With 64-pixel gaps,
                // pictures start at 64, 176 and 288, and the last ends 64 pixels from the edge. Y
                // centers the picture vertically in the bar.
                picture.Location = new Point(x, y);

                //Add  PictureBox to the Collection
                m_PictureItems.Add(picture);

                //Add  PictureBox to the StatusBar Panel
                StatusBar.Controls.Add(picture);

                // Create a ne label for the picture box

                Label label = new Label();
                label.Text = item.ImageText;
                label.AutoSize = true;
                label.ForeColor = Color.Blue;
                // PreferredWidth gives the text's width before layout, so the label can be
                // centered under the picture right away.
                label.Width = label.PreferredWidth;

                y = picture.Height + picture.Location.Y;
                // Centers the label under the picture. Math.Abs turns a negative X, which occurs
                // when the label is wider than twice the picture's center X, into its magnitude.
                x = System.Math.Abs(picture.Location.X + (picture.Width / 2) - label.Width / 2);
                label.Location = new Point(x, y);

                StatusBar.Controls.Add(label);

                counter++;
            }

            // Highlights the current step once all pictures exist in the new list.
            m_PictureItems[_currentStep].BackColor = Color.LightBlue;
            m_PictureItems[_currentStep].BorderStyle = BorderStyle.FixedSingle;

            // Shows the current step's caption in the header, then tells subscribers which step is
            // active.
            this.TaskBarHeader = m_items[_currentStep].ImageText;

            // Raise step change event
            if (StepChange != null)
                StepChange(_currentStep);

        }

        // step event handler
        public delegate void StepEvent(int currentStep);

    }
}
