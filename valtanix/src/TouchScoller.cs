/*
 * Lets a FlowLayoutPanel be scrolled by dragging with the left button. The constructor attaches
 * MouseDown and MouseMove to the panel and, recursively, to every child it holds at that moment;
 * children added later get no handlers. A press records the cursor's screen position. Each move
 * with the button held shifts AutoScrollPosition by the cursor's movement since the last event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace valtanix
{
    public class TouchScoller
    {

        private Point mouseDownPoint;
        private FlowLayoutPanel parentPanel;


        public TouchScoller(FlowLayoutPanel panel)
        {
            parentPanel = panel;
            AssignEvent(panel);

        }

        private void AssignEvent(Control control)
        {
            control.MouseDown += MouseDown;
            control.MouseMove += MouseMove;


            foreach (Control childControl in control.Controls)
            {
                AssignEvent(childControl);
            }

        }


        private void MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point newPoint = new Point(Cursor.Position.X - mouseDownPoint.X
                    , Cursor.Position.Y - mouseDownPoint.Y);

                if (mouseDownPoint.X != Cursor.Position.X
                    || mouseDownPoint.Y != Cursor.Position.Y)
                {
                    Point scrollPoint = parentPanel.AutoScrollPosition;

                    // The AutoScrollPosition getter returns negative offsets while the setter
                    // takes positive ones, hence Math.Abs. Example: reading (0, -200) and moving
                    // the cursor down 10 pixels sets (0, 190), so the content follows the cursor.
                    parentPanel.AutoScrollPosition
                        = new Point(Math.Abs(scrollPoint.X) - newPoint.X
                        , Math.Abs(scrollPoint.Y) - newPoint.Y);
                }

                mouseDownPoint = Cursor.Position;
            }
        }



        private void MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint = Cursor.Position;
            }
        }

    }
}
