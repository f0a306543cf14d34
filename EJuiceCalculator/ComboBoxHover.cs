using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace EJuiceCalculator
{
    public class ComboBoxHover:ComboBox
    {
        //Used for other event information
        // These are both timing vars, they're used to track from one windproc to the next to determine hovering (if 2 windprocs
        // have the same information, then we assume theuser is hovering
        private int yPos;
        private int xPos;

        // the scrollbox does not scroll unless it needs to, therefore, I have to track the position of that scollbox to determine
        // hovering
        private int scrollPos;


        /// <summary>
        /// The combobox does not track using 1-3 even for simple comboboxs, (becuase there's no scroll bar in the combobox)
        /// So instead, we offset by how many items are to be expected "above" the scroll bar scrolling
        /// </summary>
        private int simpleOffset = 0;

        //#define SB_VERT 1
        private const int SB_VERT = 1;
        //#define SIF_TRACKPOS 16
        private const int SIF_TRACKPOS = 0x10;
        //#define SIF_RANGE 1
        private const int SIF_RANGE = 0x1;
        //#define SIF_POS 4
        private const int SIF_POS = 0x4;
        // #define SIF_PAGE 2
        private const int SIF_PAGE = 0x2;
        // #define SIF_ALL (SIF_RANGE|SIF_PAGE|SIF_POS|SIF_TRACKPOS)
        private const int SIF_ALL = (SIF_RANGE|SIF_PAGE|SIF_POS| SIF_TRACKPOS);
        /// <summary>
        /// A fixed width in pixels for the scrollbar strip that is left out of hover detection.
        /// </summary>
        private const int SCROLLBAR_WIDTH = 17;
        private const int LISTBOX_YOFFSET = 21;

        // declare the API function that returns the scroll position of the scroll bar
        /// <summary>
        /// Returns a ScrollInfoStruct
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="n"></param>
        /// <param name="lpScrollInfo"></param>
        /// <returns></returns>
        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetScrollInfo(IntPtr hWnd, int n, ref ScrollInfoStruct lpScrollInfo);
        // The ScrollInfoStruct returned by the above function, basically you just have to give it the two vars, and never mess
        // with it again.
        private struct ScrollInfoStruct
        {
            public int cbSize;
            public int fMask;
            public int nMin;
            public int nMax;
            public int nPage;
            public int nPos;
            public int nTrackPos;
        }


        // Custom events that fire when Hovering over a combo box, enables ease of hovering events that also pass more information
        // than a normal item hover event would (typically on multiselect comboboxes, hovering over an item would communicate to
        // you 0 information on what you hovered on, you just see a string returned)
        public event HoverEventHandler Hover;
        public event HoverEndEventHandler EndHover;
        protected virtual void OnHover(HoverEventArgs e)
        {
            if (Hover != null)
                Hover(this, e);
        }
        /// <summary>
        /// The end of hover fires before the base close handling, so any tooltip is hidden as the
        /// list closes.
        /// </summary>
        protected override void OnDropDownClosed(EventArgs e)
        {
            OnEndHover(new HoverEventArgs());
            base.OnDropDownClosed(e);
        }
        protected virtual void OnEndHover(HoverEventArgs e)
        {
            if (EndHover != null)
                EndHover(this, e);
            
        }

        //Begin custom hover functions, required as the old hover functions stop
        // working as soon as a listview is opened, custom hover functions are needed 
        // to track when hovering. This is the defafult event waiting for Windows Messages
        // which you can process custom to handle your own tracking of information
        protected override void WndProc(ref Message msg)
        {
            // Both message numbers are compared as given, so a rise in the row count is only seen
            // when one of them arrives while the list is open.
            if (msg.Msg == 0x134 || msg.Msg ==32)//This is the first message sent by the Windows Operating System which contains any relevant hover information
            //Others on here: http://www.codeproject.com/Articles/19774/Spying-All-DropDown-Window-Messages
            {
                int itemIndex=0;//Tracks how many ItemHeights we are down into the list, eventually resolves to our index
                 Point point = PointToClient(Cursor.Position);
                 
                 xPos = point.X; 
                 // The Y position is calulated via point.y minus the base offset to the top of the box
                 if (DropDownStyle == ComboBoxStyle.Simple)
                     yPos = (point.Y - (ItemHeight + 10));
                 else
                     yPos = (point.Y - this.Size.Height - 1);

                 // The row offset before snapping to item heights; a negative value means the
                 // pointer is above the list, and the hover check below depends on it.
                 int temp = yPos;
                 // Continue to track down where the mouse is until we are at the first windproc message in our box, each of these
                 // motions down is a motion down to the number of the item we're hovering on
                 while (yPos >= ItemHeight)
                 {
                     yPos = yPos - ItemHeight;
                     itemIndex++;
                 }


                 //Now we need to track where the scroll bar has been moved
                 ScrollInfoStruct si = new ScrollInfoStruct();
                 si.fMask = SIF_ALL;
                 // cbSize has to hold the struct's own size before the call, and the field order
                 // of the struct has to match the native layout for that size to be right.
                 si.cbSize = Marshal.SizeOf(si);
                 // The message's LParam is used as the window handle here; if the call returns 0,
                 // or under Mono, which has no user32 to make it, the struct keeps its zeroed
                 // fields and no scroll offset is added.
                 if (!SelroFen.PrinterPage.onMono && GetScrollInfo(msg.LParam, SB_VERT, ref si) > 0)
                 {
                     // The itemIndex (which is the thing the window message gives us, is NOT giving us the right index for the items
                     // we need offset it here via the scroll bar tracker (which only works on tracking if we're scrolling 1 at a time
                     // or less)
                     if (DropDownStyle != ComboBoxStyle.Simple)
                         itemIndex = (si.nTrackPos) + itemIndex;
                     // Simple combo boxes remember the tracked scroll position as their offset
                     if (DropDownStyle == ComboBoxStyle.Simple)
                        simpleOffset = si.nTrackPos;
                 }
                 

                // Simple combo boxes are so simple they don't track correctly, force them back down
                 if (DropDownStyle == ComboBoxStyle.Simple)
                 {
                     // For Simple style the remembered offset is added here in place of the track
                     // position, and the result is capped near one page past that offset.
                     itemIndex = itemIndex + simpleOffset;
                     if (itemIndex > (DropDownHeight / ItemHeight )+ simpleOffset)
                         itemIndex = (DropDownHeight / ItemHeight) + simpleOffset -1 ;
                 }
                


                // Hovering is all correct at this point, so now we fire the event if we're hovering on an item
                //  The first if statement is to ensure we don't cause a crash by pushing the cursor up then "left" 
                // The second is to ensure we don't fire this event if the mouse is over the scrollbar area
                  if ( xPos <= (Width- SCROLLBAR_WIDTH) && xPos >=1  && temp >=0 )
                  {
                      HoverEventArgs hover = new HoverEventArgs();

                      hover.CursorPosition = new Point(Cursor.Position.X, Cursor.Position.Y);
                      // Clamps the index to the last item, so a pointer below the final entry
                      // reports that entry; with an empty list this gives -1.
                      hover.itemIndex = (itemIndex) > (Items.Count-1) ? (Items.Count - 1) : itemIndex;
                      OnHover(hover);

                      // If the scrollbar position changed since the last message, nudge the cursor
                      if (scrollPos != si.nPos)
                      {
                          //These two lines moves the cursor slightly over, alternating direction each time
                          Cursor.Position = new Point(Cursor.Position.X + xFactor, Cursor.Position.Y);
                          // Flipping the sign puts the cursor back next time, so repeated nudges
                          // do not drift it sideways.
                          xFactor = -xFactor;
                      }
                      
                  } // If we weren't over it:
                  else
                  {
                      HoverEventArgs hover = new HoverEventArgs();
                      // -1 tells handlers that no item is under the pointer.
                      hover.itemIndex = -1;
                      OnEndHover(hover);
                  }
                 //Track that last position of the scroll bar
                 scrollPos = si.nPos;
            }
            // Wrap up and close the custom hovering function.
            base.WndProc(ref msg);
        }
        

        // The direction of the cursor nudge, flipped each time it is used
        private int xFactor=-1;

    }
    /// <summary>
    /// Carries the hovered index and the screen position of the cursor; for an end of hover the
    /// position stays at 0,0.
    /// </summary>
    public class HoverEventArgs: EventArgs
    {
        // The index of the item we are hovering over
        private int _itemIndex;
        public int itemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }
        // The curosr position when the event fires (which is when the last hover event went through)
        public Point CursorPosition = new Point(0,0);
    }
}
