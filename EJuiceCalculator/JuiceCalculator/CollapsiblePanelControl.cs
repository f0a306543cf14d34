/*
 * Builds a WinForms panel with a caption strip across its top, and the strip holds a button that
 * switches the panel between its remembered full height and a height that shows only the caption.
 * Setting PanelExpanded calls CollapseExpandPanel. That method either resizes at once or starts a
 * BackgroundWorker, which steps the height toward the target and passes each step back to the UI
 * thread through Invoke. While an animation is in progress, an AnimationRunning flag under a
 * shared lock makes the click, resize and layout handlers skip their work. The completion handler
 * clears the flag, lays out the caption again and raises the expanded or collapsed event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Threading;

namespace JuiceCalculator
{
    public class CollapsiblePanelControl : Panel
    {
        /// <summary>
        /// Divides the animation duration, which starts at one millisecond per pixel of height
        /// change. For example, a 170 px change takes 170 ms at SpeedNormal and 42 ms at
        /// SpeedTimes4, because the division is integer.
        /// </summary>
        public enum AnimationSpeed
        {
            SpeedNormal,
            SpeedTimes2,
            SpeedTimes4,
            SpeedTimes8
        }

        /// <summary>
        /// Both events are raised with null EventArgs, and only after the size change has finished,
        /// on both the immediate path and the animated path.
        /// </summary>
        public delegate void PanelExpanededHandler(object sender, EventArgs e);
        public event PanelExpanededHandler PanelExpandedEvent;
        public event PanelExpanededHandler PanelCollapsedEvent;

        /// <summary>
        /// The setter stores the value before calling CollapseExpandPanel, so that method sees the
        /// new state. Assigning the same value again still runs the whole resize. Assigning false
        /// again records the current, already collapsed height as the height to restore.
        /// </summary>
        [Description("Collapse or Expaned the control.")]
        public bool PanelExpanded
        {
            get
            {
                return panelExpanded;
            }
            set
            {
                panelExpanded = value;
                CollapseExpandPanel(panelExpanded);
            }
        }
        [Description("Use animiation when collapsing or expanding the panel.")]
        public bool PanelAnimation
        {
            get
            {
                return panelAnimation;
            }
            set
            {
                panelAnimation = value;
            }
        }
        public AnimationSpeed PanelAnimationSpeed
        {
            get
            {
                return panelAnimationSpeed;
            }
            set
            {
                panelAnimationSpeed = value;
            }
        }
        /// <summary>
        /// LayoutEvent returns early while an animation runs, so a change made during an animation
        /// takes effect at the layout the completion handler performs.
        /// </summary>
        [Description("Set the height of the caption area of the control.")]
        public int CaptionHeight
        {
            get
            {
                return captionHeight;
            }
            set
            {
                captionHeight = value;
                LayoutEvent(null, null);
                CaptionPanel.Invalidate();
            }
        }
        [Description("Set the text to be displayed in the caption area of the control.")]
        public string CaptionText
        {
            get
            {
                return captionText;
            }
            set
            {
                captionText = value;
                CaptionPanel.Invalidate();
            }
        }
        [Description("The background color of the caption area is painted with a gradient brush. " +
            "This is the first color of the two colors used to paint the gradient background.")]
        public Color CaptionBackColor1
        {
            get
            {
                return captionBackColor1;
            }
            set
            {
                captionBackColor1 = value;
                CaptionPanel.Invalidate();
            }
        }
        /// <summary>
        /// Also becomes the caption panel's BackColor, replacing the CaptionBackColor1 value the
        /// constructor assigned.
        /// </summary>
        [Description("The background color of the caption area is painted with a gradient brush. " +
            "This is the second color of the two colors used to paint the gradient background.\n" +
            "This color setting is also used for the background color of the button that is shown in the caption area.")]
        public Color CaptionBackColor2
        {
            get
            {
                return captionBackColor2;
            }
            set
            {
                captionBackColor2 = value;
                CaptionPanel.BackColor = value;
                CaptionPanel.Invalidate();
            }
        }
        /// <summary>
        /// There is no Invalidate here, so the new color appears in the caption text at the next
        /// repaint, since PaintEvent reads captionForeColor.
        /// </summary>
        [Description("The foreground color used to paint the CaptionText on the control.")]
        public Color CaptionForeColor
        {
            get
            {
                return captionForeColor;
            }
            set
            {
                captionForeColor = value;
                CaptionPanel.ForeColor = value;
            }
        }
        [Description("Sets how the CaptionText is centered in the caption area of the control.")]
        public ContentAlignment CaptionTextAlign
        {
            get
            {
                return captionTextAlign;
            }
            set
            {
                captionTextAlign = value;
                CaptionPanel.Invalidate();
            }
        }
        [Description("The font that will be used to display the CaptionText.")]
        public Font CaptionFont
        {
            get
            {
                return captionFont;
            }
            set
            {
                captionFont = value;
                CaptionPanel.Invalidate();
            }
        }
        /// <summary>
        /// The caption panel's border thickness feeds the offsets in LayoutEvent. Those offsets are
        /// only recomputed at the next layout pass.
        /// </summary>
        [Description("The border that will be displayed at the bottom of the caption area of the control.")]
        public BorderStyle CaptionBottomBorderStyle
        {
            get
            {
                return captionBottomBorderStyle;
            }
            set
            {
                captionBottomBorderStyle = value;
                CaptionPanel.BorderStyle = value;
            }
        }

        private bool panelExpanded = true;
        private bool panelAnimation = true;
        private int captionHeight = 25;
        private string captionText = "Caption";
        private Color captionBackColor1 = Color.White;
        private Color captionBackColor2 = SystemColors.ActiveCaption;
        private Color captionForeColor = SystemColors.ControlText;
        private ContentAlignment captionTextAlign = ContentAlignment.TopLeft;
        private Font captionFont = new Font("Microsoft Sans Serif", 7.8F);
        private BorderStyle captionBottomBorderStyle = BorderStyle.FixedSingle;

        private Panel CaptionPanel;
        /// <summary>
        /// Recorded just before collapsing and restored on expand. The constructor seeds it with
        /// the initial Height.
        /// </summary>
        private int HeightBeforeCollapsing;
        private Button ExpandCollapseButton;
        private Image CollapseImage;
        private Image ExpandImage;
        /// <summary>
        /// Set true by the worker at the start of DoWork and false in the completion handler. It is
        /// read under AnimationRunningLock from the UI thread.
        /// </summary>
        private bool AnimationRunning = false;
        private string AnimationRunningLock = "LOCK";
        private AnimationSpeed panelAnimationSpeed = AnimationSpeed.SpeedNormal;

        /// <summary>
        /// Layout and FontChanged both go to LayoutEvent. SizeChanged goes to PanelResizedEvent,
        /// which holds the height while the panel is collapsed.
        /// </summary>
        public CollapsiblePanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
            HeightBeforeCollapsing = this.Height;
            CaptionPanel = new Panel();
            this.Controls.Add(CaptionPanel);
            CaptionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            CaptionPanel.BorderStyle = CaptionBottomBorderStyle;
            CaptionPanel.BackColor = CaptionBackColor1;
            ExpandCollapseButton = new Button();
            CollapseImage = EJuiceCalculator.Properties.Resources.Collapse.ToBitmap();
            ExpandImage = EJuiceCalculator.Properties.Resources.Expand.ToBitmap();
            // ExpandImage matches the expanded starting state, because CollapseExpandPanel shows
            // ExpandImage when expanding and CollapseImage when collapsing.
            ExpandCollapseButton.BackgroundImage = ExpandImage;
            ExpandCollapseButton.BackgroundImageLayout = ImageLayout.Stretch;
            // Makes the button square, using the default height of a new Button as the side
            // length.
            ExpandCollapseButton.Size = new Size(ExpandCollapseButton.Height, ExpandCollapseButton.Height);
            int ButtonX = CaptionPanel.ClientRectangle.Width - ExpandCollapseButton.Width;
            ExpandCollapseButton.Location = new Point(ButtonX, 0);
            ExpandCollapseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ExpandCollapseButton.Click +=
                new EventHandler(ExpandCollapseButtonClickEvent);
            ExpandCollapseButton.TabStop = false;
            CaptionPanel.Controls.Add(ExpandCollapseButton);
            this.Layout += new LayoutEventHandler(LayoutEvent);
            CaptionPanel.Paint += new PaintEventHandler(PaintEvent);
            this.SizeChanged += new EventHandler(PanelResizedEvent);
            this.FontChanged += new EventHandler(LayoutEvent);
            ExpandCollapseButton.Paint += new PaintEventHandler(PaintButtonEvent);
        }

        private void CollapseExpandPanel(bool expand)
        {
            int NewHeight = 0;
            if (expand)
            {
                NewHeight = HeightBeforeCollapsing;
                ExpandCollapseButton.BackgroundImage = ExpandImage;
            }
            else
            {
                HeightBeforeCollapsing = this.Height;
                // The collapsed height is the caption panel's height, plus one outer border
                // thickness, plus the caption's Y position. For example, with single borders, a
                // CaptionHeight of 25 gives a caption panel 27 high at Y -1, so 27 + 1 - 1 = 27.
                NewHeight = CaptionPanel.Height + ((this.Height - this.ClientRectangle.Height) / 2) + CaptionPanel.Location.Y;
                ExpandCollapseButton.BackgroundImage = CollapseImage;
            }
            // Size here is the hiding property, so it already runs LayoutEvent before the explicit
            // call that follows.
            if (( this.DesignMode ) || (this.PanelAnimation == false)) // force to no animation in VS designer
            {
                Size = new Size(this.Width, NewHeight);
                LayoutEvent(null, null);
                if ((this.PanelExpanded == true) && (this.PanelExpandedEvent != null))
                    PanelExpandedEvent(this, null);
                else if ((this.PanelExpanded == false) && (this.PanelCollapsedEvent != null))
                    PanelCollapsedEvent(this, null);
            }
            else
            {
                BackgroundWorker Collapser = new BackgroundWorker();
                Collapser.DoWork += new DoWorkEventHandler(AnimateSizeChange_DoWork);
                Collapser.RunWorkerCompleted += new RunWorkerCompletedEventHandler(AnimateSizeChange_RunWorkerCompleted);

                // Height distance in pixels becomes the duration in milliseconds. SpeedNormal
                // falls through the switch unchanged.
                int AnimationTime = Math.Abs(this.Height - NewHeight);
                switch (this.PanelAnimationSpeed)
                {
                    case AnimationSpeed.SpeedTimes2:
                        AnimationTime = AnimationTime / 2;
                        break;
                    case AnimationSpeed.SpeedTimes4:
                        AnimationTime = AnimationTime / 4;
                        break;
                    case AnimationSpeed.SpeedTimes8:
                        AnimationTime = AnimationTime / 8;
                        break;
                }
                // The parameter takes its starting CurrentHeight from the panel's height at this
                // moment.
                AnimationThreadParameter CollapserParameter =
                    new AnimationThreadParameter(this, NewHeight, AnimationTime);
                Collapser.RunWorkerAsync(CollapserParameter);

            }
        }

        /// <summary>
        /// Clicks made during an animation are ignored. Otherwise the toggle goes through the
        /// property so that the resize path runs.
        /// </summary>
        private void ExpandCollapseButtonClickEvent(object sender, System.EventArgs e)
        {
            lock (AnimationRunningLock)
            {
                if (AnimationRunning)
                    return;
            }
            PanelExpanded = !PanelExpanded;
        }

        /// <summary>
        /// While the panel is collapsed and idle, any resize snaps the height back to the
        /// caption-only height, so only the width can change. Animation steps also raise
        /// SizeChanged, and the flag keeps this handler from fighting them. The Size setter calls
        /// LayoutEvent, which takes the same lock again on this thread; Monitor locks are
        /// reentrant, so the lock is taken again without blocking.
        /// </summary>
        private void PanelResizedEvent(object sender, System.EventArgs e)
        {
            lock (AnimationRunningLock)
            {
                if ((PanelExpanded == false) && (AnimationRunning == false))
                {
                    Size = new Size(this.Width,
                            CaptionPanel.Height + ((this.Height - this.ClientRectangle.Height) / 2) +
                            CaptionPanel.Location.Y);
                }
            }
        }

        private void LayoutEvent(object sender, System.EventArgs e)
        {
            lock (AnimationRunningLock)
            {
                if (AnimationRunning == true)
                    return;
            }

            // The caption panel's own border thickness on each side is half the difference between
            // its outer size and its client size.
            int YOffset = (CaptionPanel.Height - CaptionPanel.ClientRectangle.Height) / 2;
            int XOffset = (CaptionPanel.Width - CaptionPanel.ClientRectangle.Width) / 2;

            int NewHeight = CaptionHeight + (YOffset * 2);
            // The caption panel is as wide as the outer panel and is moved up and left by its own
            // border thickness. Its top, left and right border lines then fall outside the outer
            // client area, so only the bottom border shows. For example, a width of 200 with 1 px
            // borders puts the caption panel at x -1 to 198, while the visible client area runs
            // from 0 to 197.
            CaptionPanel.Size = new Size(this.Width, NewHeight);
            CaptionPanel.Location = new Point(0 - XOffset, 0 - YOffset);

            // Keeps the button flush with the right edge of the caption's client area after a
            // resize.
            int ButtonX = CaptionPanel.ClientRectangle.Width - ExpandCollapseButton.Width;
            ExpandCollapseButton.Location = new Point(ButtonX, 0);
        }

        private void PaintEvent(object sender, PaintEventArgs e)
        {
            Control TheControl = (Control)sender;

            // Gradient runs from CaptionBackColor1 at the top to CaptionBackColor2 at the bottom.
            LinearGradientBrush Gbrush = new LinearGradientBrush(TheControl.ClientRectangle,
                CaptionBackColor1, CaptionBackColor2, LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(Gbrush, TheControl.ClientRectangle);
            StringFormat TheFormat = new StringFormat();
            // ContentAlignment values are powers of two in groups of four bits per row: TopLeft is
            // 1, MiddleLeft is 16 and BottomLeft is 256. The base-2 log divided by 4 gives the
            // row, and the remainder gives the column; each is 0, 1 or 2, matching Near, Center
            // and Far. For example, MiddleRight is 64, which gives log 6, so the row is 1 (Center)
            // and the column is 2 (Far).
            int AlginValue = (int)(Math.Log((double)this.captionTextAlign, 2));
            TheFormat.LineAlignment = (StringAlignment)(AlginValue / 4);
            TheFormat.Alignment = (StringAlignment)(AlginValue % 4);
            SolidBrush TextBrush = new SolidBrush(captionForeColor);
            if (TheControl is Panel)
                e.Graphics.DrawString(CaptionText, CaptionFont, TextBrush, TheControl.ClientRectangle, TheFormat);
        }

        private void PaintButtonEvent(object sender, PaintEventArgs e)
        {
            Button button = (Button)sender;
            // While the pointer is over the button, the handler returns early, so the button's own
            // painting shows unchanged.
            if (button.ClientRectangle.Contains(button.PointToClient(Control.MousePosition)) == true)
                return;
            LinearGradientBrush Gbrush = new LinearGradientBrush(button.ClientRectangle,
                    CaptionBackColor1, CaptionBackColor2, LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(Gbrush, button.ClientRectangle);

            // The image is drawn inside the button's margins and its flat border size on each
            // side.
            int Left = button.Margin.Left + button.FlatAppearance.BorderSize;
            int Top = button.Margin.Top + button.FlatAppearance.BorderSize;
            int Width = button.Width - (Left + button.Margin.Right + button.FlatAppearance.BorderSize);
            int Height = button.Height - (Top + button.Margin.Bottom + button.FlatAppearance.BorderSize);
            Rectangle TheBounds = new Rectangle(Left, Top, Width, Height);
            e.Graphics.DrawImage(button.BackgroundImage, TheBounds);
        }

        private delegate void SizeTheControlDelegate(Control theControl, Size theSize);
        /// <summary>
        /// Runs on the worker thread. Each pass spreads the remaining distance over the number of
        /// passes expected in the remaining time, using the last pass's duration, and the first
        /// pass assumes 15 ms. For example, with 170 px and 170 ms left, the step is 170 / (170 /
        /// 15), about 15 px.
        /// </summary>
        private void AnimateSizeChange_DoWork(object sender, DoWorkEventArgs e)
        {
            AnimationThreadParameter TheParameter = (AnimationThreadParameter)e.Argument;
            SizeTheControlDelegate TheDelegate = new SizeTheControlDelegate(SizeTheControl);
            object[] TheDelegateParams = new object[2];
            TheDelegateParams[0] = TheParameter.ControlToSize;
            lock (AnimationRunningLock)
            {
                AnimationRunning = true;
            }
            DateTime StartTime = DateTime.Now;
            DateTime EndTime = StartTime.AddMilliseconds(TheParameter.AnimationMilliSeconds);
            double MillisecondsSinceLastUpdate = 15.0;
            while (TheParameter.CurrentHeight != TheParameter.NewHeight)
            {
                DateTime LoopStartTime = DateTime.Now;
                double HeightStillToGo = TheParameter.NewHeight - TheParameter.CurrentHeight;
                double TimeStillData = (EndTime - DateTime.Now).TotalMilliseconds;
                double HeightToChange;
                // Once the end time has passed, the rest of the distance is covered in one step.
                // This guarantees the loop ends even when rounding yields zero-pixel steps.
                if (TimeStillData <= 0.0)
                {
                    HeightToChange = HeightStillToGo;
                }
                else
                {
                    HeightToChange = Math.Round(HeightStillToGo / (TimeStillData / MillisecondsSinceLastUpdate));
                }

                TheParameter.CurrentHeight += (int)HeightToChange;
                TheDelegateParams[1] = new Size(TheParameter.ControlToSize.Width, TheParameter.CurrentHeight);
                // Invoke runs SizeTheControl on the UI thread and blocks until it returns.
                // ControlToSize is typed as Control, so the base Size property is set and the
                // hiding Size with its LayoutEvent call is bypassed.
                TheParameter.ControlToSize.Invoke(TheDelegate, TheDelegateParams);
                // Sleeps for 1 ms between steps; the next line times each pass for the following
                // step.
                Thread.Sleep(1);
                MillisecondsSinceLastUpdate = (DateTime.Now - LoopStartTime).TotalMilliseconds;
            }
        }

        private void SizeTheControl(Control theControl, Size newSize)
        {
            theControl.Size = newSize;
        }

        /// <summary>
        /// Runs on the thread that started the worker. The flag is cleared before LayoutEvent,
        /// because LayoutEvent returns at once while the flag is set.
        /// </summary>
        private void AnimateSizeChange_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (AnimationRunningLock)
            {
                AnimationRunning = false;
            }
            LayoutEvent(null, null);
            if ((this.PanelExpanded == true) && (this.PanelExpandedEvent != null))
                PanelExpandedEvent(this, null);
            else if ((this.PanelExpanded == false) && (this.PanelCollapsedEvent != null))
                PanelCollapsedEvent(this, null);
        }

        /// <summary>
        /// Hides Control.Size, so only assignments made through a CollapsiblePanelControl reference
        /// re-run the caption layout.
        /// </summary>
        new public Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
                LayoutEvent(null, null);
            }
        }

        public int ExpandButtonHeight
        {
            get { return ExpandCollapseButton.Height; }
        }

    }

    /// <summary>
    /// Carries the animation state to the worker. The worker advances CurrentHeight in place until
    /// it equals NewHeight.
    /// </summary>
    public class AnimationThreadParameter
    {
        public int CurrentHeight
        {
            get;
            set;
        }

        public int NewHeight
        {
            get;
            set;
        }

        public Control ControlToSize
        {
            get;
            set;
        }

        public int AnimationMilliSeconds
        {
            get;
            set;
        }

        public AnimationThreadParameter(Control theControl, int newHeight, int animationMilliSeconds)
        {
            CurrentHeight = theControl.Height;
            NewHeight = newHeight;
            ControlToSize = theControl;
            AnimationMilliSeconds = animationMilliSeconds;
        }
    }

}
