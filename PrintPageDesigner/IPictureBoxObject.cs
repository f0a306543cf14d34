/*
 * Declares the contract for an object placed on a print-page design canvas. It mixes members whose
 * signatures match System.Windows.Forms.Control (dragging, drawing into a bitmap, position, size,
 * colours, font, mouse events) with designer settings: object and field type, label, raw string
 * value, row spacing for repeated objects and a list of secondary objects. Code can then handle
 * any such object through this one type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SelroFen;

using PrintPageDesigner;

namespace PrintPageDesigner
{
    public interface IPictureBoxObject
    {
        //************************************
        // special member functions
        //************************************
        System.Windows.Forms.DragDropEffects DoDragDrop(object data, System.Windows.Forms.DragDropEffects allowedEffects);
        /// <summary>
        /// The signature matches Control.DrawToBitmap, so a class derived from a WinForms control
        /// satisfies this member through the method it inherits.
        /// </summary>
        void DrawToBitmap(System.Drawing.Bitmap bitmap, System.Drawing.Rectangle targetBounds);
        /// <summary>
        /// Returns the interface type, so a copy can be made without knowing the concrete class.
        /// </summary>
        IPictureBoxObject CloneEntry();
        /// <summary>
        /// Receives a SelroFen Recipe together with an integer index used when setting the object's
        /// text.
        /// </summary>
        void SetControlsTextValue(SelroFen.Recipe theRecipe, int ingredientIndex);

        //************************************
        // accessors
        //************************************
        PictureObject.ObjectTypes ObjectType
        { 
            get; 
            set;
        }
        PictureObject.FieldTypes FieldType
        {
            get;
            set;
        }
        string ObjectStringValue { get; set; } // raw value.
        int MaxStringLength { get; set; }
        bool RepeatableObject { get; set; }
        string ObjectName
        {
            get;
            set;
        }
        bool AllowDragDropMove { get; set; }
        string LabelValue
        {
            get;
            set;
        }
        PictureObject.LabelTypes LabelType
        {
            get;
            set;
        }

        //************************************
        // events
        //************************************
        event EventHandler ControlUpdated;
        /// <summary>
        /// These events match those of Control, so a control-derived implementer already provides
        /// them. GiveFeedback is raised while a DoDragDrop operation is running.
        /// </summary>
        event MouseEventHandler MouseDown;
        event MouseEventHandler MouseUp;
        event MouseEventHandler MouseMove;
        event GiveFeedbackEventHandler GiveFeedback;
        event EventHandler FontChanged;
        event EventHandler ForeColorChanged;
        event EventHandler SizeChanged;

        //************************************
        // Managed
        //************************************
        // pictureBox overloaded (HEIGHT + WIDTH ARE READ ONLY)
        int Height { get; }
        int Width { get; }
        Rectangle ClientRectangle { get; }

        Control Parent { get; set; }
        Point Location { get; set; }
        Size Size { get; set; }
        string Text { get; set; }
        Color BackColor { get; set; }
        Color ForeColor { get; set; }
        Font Font { get; set; }

        //************************************
        // Unmanaged
        //************************************
        List<IPictureBoxObject> SecondaryObjects { get; set; } // multipage objects
        int RepeatableObjectRowSpacing { get; set; }
        bool UseObjectsCurrentFont { get; set; }
        int ControlYOffset { get; set; }
        bool FixedLocation { get; set; } // an ingredient/upc/title that can't be dragged on canvas.
        int FieldNumber { get; set; } // used for methods where we want to print only a certain field. -1 will print them all
    }
}
