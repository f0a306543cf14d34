using System.Windows.Forms;

namespace PrintPageDesigner
{
	// Holds the control being dragged and the mouse button used.
	public class DragObject
	{
		public const string ObjectName = "DragableLabelControl";
		/// <summary>
		/// The control being dragged and the mouse button that started the drag.
		/// </summary>
		public IPictureBoxObject 	DragControl;
		public MouseButtons 		DragButton;

		public DragObject(IPictureBoxObject theControl, MouseButtons theButton)
		{
			DragButton 	= theButton;
			DragControl = theControl;
			DragButton 	= theButton;
		} // public DragObject( IPictureBoxObject theControl, MouseButtons theButton )		
	} // public class DragObject
} // namespace PrintPageDesigner
