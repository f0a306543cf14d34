using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace PrintPageDesigner
{
    /// <summary>
    /// The design surface of a printed page. Fields are dragged onto it from the palettes, moved
    /// around on it and saved into the page layout being shown. One pixel is 1/100 inch, the unit
    /// a PrintDocument draws in, so the fields print where they stand here.
    /// </summary>
    public class PictureBoxDesigner : PictureBox
    {
        private const float PIXELS_PER_INCH = 100;

        private float gridRowSpacing;
        private float gridColumnSpacing;
        private float paperHeight;
        private float paperWidth = 1;

        // The layout the surface shows; GetPageLayoutEntry saves the surface back into it.
        private PageLayout CurrentLayout;

        private Form OwningForm;

        public PictureBoxDesigner()
        {
            AllowDrop = true;
            BackColor = Color.White;
        }

        /// <summary>
        /// The page definitions that give the default font of newly placed fields.
        /// </summary>
        public PageDefinitions OurPageDefintions { get; set; }

        /// <summary>
        /// The recipe whose values fill the fields on the surface; null shows the field labels.
        /// </summary>
        public Recipe SampleRecipe { get; set; }

        /// <summary>
        /// Space between the horizontal grid lines, in inches; 0 draws none.
        /// </summary>
        public float GridRowSpacing
        {
            get { return gridRowSpacing; }
            set { gridRowSpacing = value; Invalidate(); }
        }

        /// <summary>
        /// Space between the vertical grid lines, in inches; 0 draws none.
        /// </summary>
        public float GridColumnSpacing
        {
            get { return gridColumnSpacing; }
            set { gridColumnSpacing = value; Invalidate(); }
        }

        /// <summary>
        /// Paper height in inches; the surface is sized to the paper.
        /// </summary>
        public float PaperHeight
        {
            get { return paperHeight; }
            set
            {
                paperHeight = value;
                Height = (int)(value * PIXELS_PER_INCH);
            }
        }

        /// <summary>
        /// Paper width in inches; the surface is sized to the paper.
        /// </summary>
        public float PaperWidth
        {
            get { return paperWidth; }
            set
            {
                paperWidth = value;
                Width = (int)(value * PIXELS_PER_INCH);
            }
        }

        public void InitializeOwningForm(Form owningForm)
        {
            OwningForm = owningForm;
        }

        /// <summary>
        /// Lets an object be dragged: from a palette it drops a copy on the surface, on the surface
        /// it is moved.
        /// </summary>
        public void InitializePictureBoxObject(IPictureBoxObject theObject)
        {
            theObject.MouseDown += new MouseEventHandler(PictureBoxObject_MouseDown);
        }

        private void PictureBoxObject_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            IPictureBoxObject theObject = (IPictureBoxObject)sender;
            theObject.DoDragDrop(new DragObject(theObject, e.Button), DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Removes every field from the surface and forgets the layout it showed.
        /// </summary>
        public void ClearDesigner()
        {
            CurrentLayout = null;
            RemoveAllObjects();
            Invalidate();
        }

        private void RemoveAllObjects()
        {
            List<Control> toRemove = Controls.OfType<IPictureBoxObject>().Cast<Control>().ToList();
            // Not disposed: the field being dragged or edited may still be running its own event.
            foreach (Control theControl in toRemove)
            {
                Controls.Remove(theControl);
            }
        }

        /// <summary>
        /// Shows the layout on the surface, filled from the recipe. A null layout clears the
        /// surface.
        /// </summary>
        public void CreatePageLayout(PageLayout theLayout, Type objectType, Recipe theRecipe)
        {
            if (theLayout == null)
            {
                ClearDesigner();
                return;
            }

            RemoveAllObjects();
            CurrentLayout = theLayout;
            GridRowSpacing = theLayout.RowGridLineSpacing;
            GridColumnSpacing = theLayout.ColumnGridLineSpacing;
            PaperHeight = theLayout.Height;
            PaperWidth = theLayout.Width;

            foreach (Control theControl in PictureObject.BuildControlsForDesigner(theLayout, objectType, theRecipe))
            {
                AddObjectToSurface((IPictureBoxObject)theControl);
            }

            Invalidate();
        }

        /// <summary>
        /// Saves the fields on the surface into the layout being shown and returns it; null when no
        /// layout is shown.
        /// </summary>
        public PageLayout GetPageLayoutEntry()
        {
            if (CurrentLayout == null)
            {
                return null;
            }

            return PictureObject.SaveSettings(CurrentLayout, GridRowSpacing, GridColumnSpacing, PaperHeight, PaperWidth, this);
        }

        /// <summary>
        /// Removes the object and, for a repeatable field, all of its rows.
        /// </summary>
        public void DeleteObjectAndSecondaries(IPictureBoxObject theObject)
        {
            List<IPictureBoxObject> toRemove = new List<IPictureBoxObject>();
            if (theObject.RepeatableObject && theObject.SecondaryObjects != null)
            {
                toRemove.AddRange(theObject.SecondaryObjects);
            }
            if (!toRemove.Contains(theObject))
            {
                toRemove.Add(theObject);
            }

            foreach (IPictureBoxObject removeObject in toRemove)
            {
                Controls.Remove((Control)removeObject);
            }
        }

        private void AddObjectToSurface(IPictureBoxObject theObject)
        {
            Controls.Add((Control)theObject);
            InitializePictureBoxObject(theObject);
            theObject.ControlUpdated += new EventHandler(PictureBoxObject_ControlUpdated);
        }

        /// <summary>
        /// A field's font or label changed: the layout is rebuilt so the rows below it follow its
        /// new size.
        /// </summary>
        private void PictureBoxObject_ControlUpdated(object sender, EventArgs e)
        {
            RebuildLayout();
        }

        private void RebuildLayout()
        {
            PageLayout theLayout = GetPageLayoutEntry();
            if (theLayout != null)
            {
                CreatePageLayout(theLayout, typeof(LabelObject), SampleRecipe);
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            SetDragEffect(drgevent);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            SetDragEffect(drgevent);
        }

        private void SetDragEffect(DragEventArgs drgevent)
        {
            if (CurrentLayout == null || !drgevent.Data.GetDataPresent(typeof(DragObject)))
            {
                drgevent.Effect = DragDropEffects.None;
                return;
            }

            DragObject theDrag = (DragObject)drgevent.Data.GetData(typeof(DragObject));
            drgevent.Effect = (theDrag.DragControl.Parent == this) ? DragDropEffects.Move : DragDropEffects.Copy;
        }

        /// <summary>
        /// A field from a palette is copied onto the surface where it is dropped; a field already on
        /// the surface moves there, with its rows.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);

            if (CurrentLayout == null || !drgevent.Data.GetDataPresent(typeof(DragObject)))
            {
                return;
            }

            DragObject theDrag = (DragObject)drgevent.Data.GetData(typeof(DragObject));
            IPictureBoxObject theObject = theDrag.DragControl;
            Point dropPoint = PointToClient(new Point(drgevent.X, drgevent.Y));

            if (theObject.Parent == this)
            {
                int moveX = dropPoint.X - theObject.Location.X;
                int moveY = dropPoint.Y - theObject.Location.Y;
                // The rows of a repeated field share one SecondaryObjects list, so they move together.
                List<IPictureBoxObject> moveList = theObject.RepeatableObject ? theObject.SecondaryObjects : new List<IPictureBoxObject> { theObject };
                foreach (IPictureBoxObject moveObject in moveList)
                {
                    moveObject.Location = new Point(moveObject.Location.X + moveX, moveObject.Location.Y + moveY);
                }
                return;
            }

            IPictureBoxObject newObject = theObject.CloneEntry();
            if (!newObject.UseObjectsCurrentFont && OurPageDefintions != null)
            {
                newObject.Font = new Font(OurPageDefintions.DefaultFontName, OurPageDefintions.DefaultFontSize, OurPageDefintions.DefaultFontStyle);
                newObject.ForeColor = OurPageDefintions.DefaultFontColor;
            }
            newObject.Location = dropPoint;
            if (newObject.RepeatableObject)
            {
                newObject.SecondaryObjects = new List<IPictureBoxObject> { newObject };
                if (newObject.RepeatableObjectRowSpacing == 0)
                {
                    newObject.RepeatableObjectRowSpacing = newObject.Height;
                }
            }
            AddObjectToSurface(newObject);

            // Rebuilding lays out the rows of repeatable fields and fills the values of the sample
            // recipe.
            RebuildLayout();
        }

        /// <summary>
        /// Draws the grid lines at the spacing set in inches.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            using (Pen gridPen = new Pen(Color.LightGray))
            {
                if (GridColumnSpacing > 0)
                {
                    float step = GridColumnSpacing * PIXELS_PER_INCH;
                    for (float x = step; x < Width; x += step)
                    {
                        pe.Graphics.DrawLine(gridPen, x, 0, x, Height);
                    }
                }

                if (GridRowSpacing > 0)
                {
                    float step = GridRowSpacing * PIXELS_PER_INCH;
                    for (float y = step; y < Height; y += step)
                    {
                        pe.Graphics.DrawLine(gridPen, 0, y, Width, y);
                    }
                }
            }
        }
    }
}
