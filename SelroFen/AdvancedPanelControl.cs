using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelroFen
{
    /// <summary>
    /// Panel that stacks its child controls top to bottom in list order and re-stacks them whenever
    /// a tracked control is added, removed, shown, hidden or resized.
    /// </summary>
    public class AdvancedPanelControl : Panel
    {
        public int TopMargin
        {
            get { return topMargin; }
            // Every layout setter re-runs the layout at once, so the new value shows without a
            // separate refresh.
            set { topMargin = value; AdjustAllControls(); }
        }
        private int topMargin = 1;
        public int LeftMargin
        {
            get { return leftMargin; }
            set { leftMargin = value; AdjustAllControls(); }
        }
        private int leftMargin = 1;
        /// <summary>
        /// Assigning this field directly skips the layout pass that the VerticalSpacing setter
        /// performs.
        /// </summary>
        public int verticalSpacing = 1;
        public int VerticalSpacing
        {
            get { return verticalSpacing; }
            set { verticalSpacing = value; AdjustAllControls(); }
        }
        private bool ignoreInvisibleControls = true;
        public bool IgnoreInvisibleControls
        {
            get { return ignoreInvisibleControls; }
            set { ignoreInvisibleControls = value; AdjustAllControls(); }
        }

        private List<Control> AllControls = new List<Control>();

        public AdvancedPanelControl()
        {
            this.ControlAdded += new ControlEventHandler(ControlAddedEvent);
            this.ControlRemoved += new ControlEventHandler(ControlRemovedEvent);
        }

        // Clears all the controls from the panel
        public void Clear()
        {
            this.Controls.Clear();
            AllControls.Clear();
        }

        // Returns the list of controls
        public List<Control> GetAllControls()
        {
            // This is the live tracking list, not a copy, so changes made through it alter the
            // stacking order.
            return AllControls;
        }

        #region Add function
        // Adds a new control to the panel
        public void Add(Control newControl)
        {
            this.Controls.Add(newControl);
        }

        // Inserts the control at a given index, the rest will just shift down
        public void Insert(int index, Control newControl)
        {
            // The control goes into the tracking list before Controls.Add, so the ControlAdded
            // handler finds it and does not append it a second time at the end.
            AllControls.Insert(index, newControl);
            this.Controls.Add(newControl);
            AddTrackingEvents(newControl);
        }
        #endregion
        #region Remove function

        // Removes a specific control from the panel
        public void Remove(Control theControl)
        {
            this.Controls.Remove(theControl);
        }

        public void RemoveAt(int index)
        {
            // Only the panel's collection is changed here; the ControlRemoved handler drops the
            // entry from the tracking list.
            this.Controls.Remove(AllControls[index]);
        }
        #endregion

        #region Adjust Control Layout functions
        /// <summary>
        /// Adjusts the location of all controls on the panel
        /// </summary>
        private void AdjustAllControls()
        {
            Control PrevControl = null;

            // If there is an auto-scroll enabled, then we need to take it into account.
            // Auto-scroll hides part of the panel to the left and above when scrolling downward, so we
            // have to adjust how we position the controls to take that into account
            foreach (Control TheControl in AllControls)
            {
                // We want to ignore invisible controls, so in that case just bypass them
                if (IgnoreInvisibleControls == false || TheControl.Visible == true)
                {
                    // The X location - just set it to the left margin and take auto scrolling into account
                    int X, Y;
                    // AutoScrollPosition is negative while scrolled, so the first visible control
                    // moves up and left with the content.
                    if (PrevControl == null)
                    {
                        X = LeftMargin + this.AutoScrollPosition.X;
                        Y = TopMargin + this.AutoScrollPosition.Y;
                    }
                    else
                    {
                        // Each later control shares the first one's X and sits below the previous
                        // one, e.g. TopMargin 1, height 20, spacing 1 puts the second at Y 22.
                        X = PrevControl.Location.X;
                        Y = PrevControl.Location.Y + PrevControl.Height + VerticalSpacing;
                    }

                    // The control is moved only when its position differs, which avoids a needless
                    // Location assignment.
                    if (TheControl.Location.X != X || TheControl.Location.Y != Y)
                    {
                        TheControl.Location = new Point(X, Y);
                    }

                    PrevControl = TheControl;
                }
            }
        }
        #endregion

        #region Control Tracking functions

        // Adds some control events that need to be tracked 
        private void AddTrackingEvents(Control theControl)
        {
            theControl.VisibleChanged += new EventHandler(ControlsVisibleChanged);
            theControl.SizeChanged += new EventHandler(ControlsSizeChanged);
        }

        // Removes any control events that are being tracked
        private void RemoveTrackingEvents(Control theControl)
        {
            theControl.VisibleChanged -= new EventHandler(ControlsVisibleChanged);
            theControl.SizeChanged -= new EventHandler(ControlsSizeChanged);
        }

        private void ControlAddedEvent(object sender, EventArgs e)
        {
            // Any control not yet tracked is appended in Controls order, and a control already in
            // the list is never tracked twice.
            foreach (Control theControl in Controls)
            {
                if (AllControls.Where(tControl => theControl == tControl).FirstOrDefault() == null)
                {
                    AllControls.Add(theControl);
                    AddTrackingEvents(theControl);
                }
            }

            AdjustAllControls();
        }

        /// <summary>
        /// When a control is removed, we want to update the list of controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlRemovedEvent(object sender, EventArgs e)
        {
            // Copy the list, strike out every control still on the panel, and what remains is what
            // was removed.
            List<Control> RemovedControls = new List<Control>(AllControls);

            // Remove all controls that are not equal to the newly formed control list
            foreach (Control theControl in Controls)
            {
                RemovedControls.Remove(theControl);
            }
            
            // Return in case there was no difference, this can happen if nothing changed, just the visible state
            if (RemovedControls.Count == 0) return;

            // All controls on the list will be what was removed, so remove them
            foreach (Control theControl in RemovedControls)
            {
                AllControls.Remove(theControl);
                RemoveTrackingEvents(theControl);
            }

            // Force a full adjustment of the remaining controls
            AdjustAllControls();
        }

        private void ControlsVisibleChanged(object sender, EventArgs e)
        {
            AdjustAllControls();
        }

        private void ControlsSizeChanged(object sender, EventArgs e)
        {
            AdjustAllControls();
        }
        #endregion
    }
}
