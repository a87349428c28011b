/*
 * A panel that scrolls one inner Content panel vertically by moving its Top, with drag, wheel and
 * momentum scrolling. ArrangeItems lays out the items in Content in left-to-right rows that wrap
 * at the panel width. While the handle exists, an application-wide message filter watches
 * left-button and wheel messages aimed at any descendant window. A drag that passes 5 pixels
 * becomes a scroll, and the rest of it is swallowed so the pressed child never gets its click. A
 * 16 ms timer continues the motion after a release or a wheel notch, slowing by Friction. currentY
 * holds the offset and is kept between GetMinimumTop and 0.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace valtanix
{
    public class SmoothScrollPanel : Panel, IMessageFilter
    {
        /// <summary>
        /// Holds the scrollable items. Its Top is the negative scroll offset, and its height is set
        /// by ArrangeItems rather than by anchoring.
        /// </summary>
        public Panel Content;

        /// <summary>
        /// The gap in pixels added between items in a row and between rows, on top of each item's
        /// margins.
        /// </summary>
        public int Spacing;

        public int ItemWidth = 143;

        public int ItemHeight = 82;

        /// <summary>
        /// Removes and disposes every item in Content, with the fonts the items and their labels
        /// set for themselves.
        /// </summary>
        public void ClearContent()
        {
            // Each item's font and its direct children's fonts are collected before Dispose so
            // they can still be released afterwards. A control without its own font reports the
            // inherited one, which is Content.Font, so that font and Control.DefaultFont are
            // skipped.
            Font shared = Content.Font;
            foreach (Control c in Content.Controls.Cast<Control>().ToList())
            {
                var fonts = new List<Font> { c.Font };
                fonts.AddRange(c.Controls.Cast<Control>().Select(l => l.Font));
                c.Dispose();
                foreach (Font f in fonts)
                    if (f != shared && f != Control.DefaultFont) f.Dispose();
            }
        }

        #region WinAPI

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr SendMessage(
            IntPtr hWnd,
            int Msg,
            IntPtr wParam,
            IntPtr lParam);

        #endregion

        #region Drag Variables

        private bool dragging;
        private bool moved;

        private const int DragThreshold = 5;

        /// <summary>
        /// currentY is Content's offset in fractional pixels: 0 shows the top and GetMinimumTop
        /// shows the bottom. velocityY is in pixels per second, and its sign follows the offset.
        /// </summary>
        private float currentY;
        private float velocityY;

        private float dragStartMouseY;
        private float lastMouseY;

        /// <summary>
        /// The window that got the last left-button press. Once a drag begins it is sent
        /// WM_CANCELMODE so it drops its pressed state.
        /// </summary>
        private IntPtr lastDownHwnd;

        /// <summary>
        /// dragWatch times the gap between moves, and after the last move the idle time before
        /// release. momentumWatch times the gap between timer ticks.
        /// </summary>
        private readonly Stopwatch dragWatch;
        private readonly Stopwatch momentumWatch;
        private readonly Timer momentumTimer;

        #endregion

        #region Windows Message Constants

        private const int VK_LBUTTON = 0x01;

        private const int WM_CANCELMODE = 0x001F;

        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONUP = 0x0202;

        private const int WM_MOUSEWHEEL = 0x020A;

        #endregion

        /// <summary>
        /// moved becomes true when a drag crosses the threshold. It is cleared on the next press,
        /// or on button-up after a drag that moved.
        /// </summary>
        public bool IsDraggingScroll => moved;

        #region Scroll Settings

        public float Friction { get; set; }
        public float WheelSensitivity { get; set; }
        public float MaxVelocity { get; set; }

        private ScrollMode scrollMode = ScrollMode.NonTouch;

        /// <summary>
        /// Setting Mode overwrites Friction, WheelSensitivity and MaxVelocity, so custom values
        /// must be assigned after Mode.
        /// </summary>
        public ScrollMode Mode
        {
            get => scrollMode;

            set
            {
                scrollMode = value;
                ApplyScrollMode();
            }
        }

        #endregion

        #region Constructor

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                return cp;
            }
        }

        public SmoothScrollPanel()
        {
            DoubleBuffered = true;

            // AutoScroll stays off because scrolling works by moving Content, not by the panel's
            // scroll bars.
            AutoScroll = false;

            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);

            UpdateStyles();

            Content = new Panel();

            Content.Name = "SmoothScrollContent";

            Content.Location = new System.Drawing.Point(0, 0);

            Content.Size = ClientSize;

            Content.BackColor = BackColor;

            // There is no bottom anchor because Content's height comes from ArrangeItems and its
            // top from the scroll offset; only its width follows the panel.
            Content.Anchor =
                AnchorStyles.Top |
                AnchorStyles.Left |
                AnchorStyles.Right;

            Controls.Add(Content);

            Content.SendToBack();

            dragWatch = new Stopwatch();

            momentumWatch = new Stopwatch();

            momentumTimer = new Timer();

            // 16 ms gives about 60 ticks per second, the frame length that the friction math in
            // MomentumTimer_Tick and HandleMouseUp is scaled to.
            momentumTimer.Interval = 16;

            momentumTimer.Tick += MomentumTimer_Tick;

            Resize += SmoothScrollPanel_Resize;

            ApplyScrollMode();
        }

        #endregion

        #region Preserve Designer Controls

        /// <summary>
        /// Controls placed directly on this panel, rather than on Content, are raised above it so
        /// they stay visible over the scrolled items.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            if (e.Control == null)
                return;

            if (e.Control == Content)
                return;

            e.Control.BringToFront();
        }

        #endregion

        #region Handle Lifecycle

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            if (!DesignMode)
            {
                // The filter sees mouse messages for every window on the UI thread before they are
                // dispatched. It is added here and removed in OnHandleDestroyed, so it is active
                // only while the handle exists.
                Application.AddMessageFilter(this);
            }

            EnsureDesignerControlsOnTop();

            // BeginInvoke defers the clamp until messages already queued have been handled. The
            // IsDisposed check covers a panel disposed in the meantime.
            BeginInvoke((MethodInvoker)(() =>
            {
                if (!IsDisposed)
                    RestoreScrollPosition();
            }));
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (!DesignMode)
            {
                Application.RemoveMessageFilter(this);
            }

            // Drag and momentum are ended here so that no timer tick or leftover drag state
            // outlives the handle.
            StopDragging();

            StopMomentum();

            if (dragWatch != null)
                dragWatch.Stop();

            if (momentumWatch != null)
                momentumWatch.Stop();

            base.OnHandleDestroyed(e);
        }

        #endregion

        #region Visibility

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Visible)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    if (!IsDisposed)
                        RestoreScrollPosition();
                }));
            }
        }

        #endregion

        #region Scroll Mode

        private void ApplyScrollMode()
        {
            // Touch friction of 0.91 per frame keeps about 0.35% of the speed after 60 frames, or
            // one second. NonTouch friction of 0.84 keeps only about 0.003%, so it stops sooner.
            // WheelSensitivity is in pixels per notch and MaxVelocity in pixels per second.
            if (scrollMode == ScrollMode.Touch)
            {
                // KOT-style direct drag

                Friction = 0.91f;

                WheelSensitivity = 70f;

                MaxVelocity = 1800f;
            }
            else
            {
                // Original softer mouse behaviour

                Friction = 0.84f;

                WheelSensitivity = 85f;

                MaxVelocity = 1600f;
            }
        }

        #endregion

        #region Paint Sync

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);

            if (Content != null)
                Content.BackColor = BackColor;
        }

        #endregion

        #region Resize

        private void SmoothScrollPanel_Resize(object sender, EventArgs e)
        {
            if (Content == null)
                return;

            // The offset is kept across the rewrap and then clamped again, so Content that became
            // shorter after widening leaves no blank space below the last row.
            float previousY = currentY;

            Content.Width = ClientSize.Width;

            ArrangeItems();

            currentY = previousY;

            ClampPosition();

            EnsureDesignerControlsOnTop();
        }

        #endregion

        #region Designer Restore

        private void EnsureDesignerControlsOnTop()
        {
            if (Content == null)
                return;

            // Content is sent to the back and every other direct child is raised, keeping overlay
            // controls in front.
            Content.SendToBack();

            for (int i = 0; i < Controls.Count; i++)
            {
                Control control = Controls[i];

                if (control == null)
                    continue;

                if (control == Content)
                    continue;

                control.BringToFront();
            }
        }

        #endregion

        #region Arrange Items

        /// <summary>
        /// Example: panel width 300, Spacing 0, and items 143 wide with 3-pixel margins. Each item
        /// takes 149, so the first two land at x = 3 and x = 152. The third would end at 447, past
        /// 300, so it wraps to a new row at y = row height + Spacing.
        /// </summary>
        public void ArrangeItems()
        {
            if (Content == null)
                return;

            StopMomentum();

            float previousY = currentY;

            // With no items, Content fills the visible height and the offset returns to 0.
            if (Content.Controls.Count == 0)
            {
                Content.Height = ClientSize.Height;

                currentY = 0;

                SetContentPosition(0);

                EnsureDesignerControlsOnTop();

                return;
            }

            int panelWidth = ClientSize.Width;

            if (panelWidth <= 0)
                return;

            Content.SuspendLayout();

            try
            {
                int x = 0;
                int y = 0;
                int rowHeight = 0;

                foreach (Control item in Content.Controls)
                {
                    if (item == null)
                        continue;

                    int itemWidth =
                        item.Width +
                        item.Margin.Left +
                        item.Margin.Right;

                    int itemHeight =
                        item.Height +
                        item.Margin.Top +
                        item.Margin.Bottom;

                    // The x > 0 test keeps an item wider than the panel on the current empty row
                    // instead of wrapping before it, so every row holds at least one item.
                    if (x + itemWidth > panelWidth && x > 0)
                    {
                        x = 0;

                        y += rowHeight + Spacing;

                        rowHeight = 0;
                    }

                    item.Location =
                        new System.Drawing.Point(
                            x + item.Margin.Left,
                            y + item.Margin.Top);

                    x += itemWidth + Spacing;

                    if (itemHeight > rowHeight)
                        rowHeight = itemHeight;
                }

                Content.Width = panelWidth;

                // Content is never shorter than the view, so GetMinimumTop returns 0 when all rows
                // fit.
                Content.Height =
                    Math.Max(
                        ClientSize.Height,
                        y + rowHeight);
            }
            finally
            {
                // ResumeLayout(false) skips an immediate layout pass, since the positions above
                // were set by hand.
                Content.ResumeLayout(false);
            }

            currentY = previousY;

            ClampPosition();

            EnsureDesignerControlsOnTop();
        }

        #endregion

        #region Restore Scroll

        public void RestoreScrollPosition()
        {
            if (Content == null)
                return;

            int minimumTop = GetMinimumTop();

            if (currentY > 0)
                currentY = 0;

            if (currentY < minimumTop)
                currentY = minimumTop;

            SetContentPosition(currentY);

            EnsureDesignerControlsOnTop();

            Content.Invalidate();

            Invalidate();
        }

        #endregion

        #region Mouse Filter

        private bool IsLeftMouseButtonDown()
        {
            // GetKeyState sets the high bit of its result while the key is down, so this reads the
            // button's current state rather than the message's.
            return (GetKeyState(VK_LBUTTON) & 0x8000) != 0;
        }

        /// <summary>
        /// Returning true swallows the message. A press is never swallowed, so the child still
        /// reacts to it. Once a drag has moved, later moves and the release are swallowed, so the
        /// child never completes a click. Wheel messages over any descendant are always consumed.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN)
            {
                if (!IsChildControl(m.HWnd))
                    return false;

                if (!IsLeftMouseButtonDown())
                    return false;

                lastDownHwnd = m.HWnd;

                StopMomentum();

                HandleMouseDown(Control.MousePosition);

                return false;
            }

            if (m.Msg == WM_MOUSEMOVE)
            {
                if (!dragging)
                    return false;

                // The button was released without a WM_LBUTTONUP reaching this branch, so the drag
                // ends here; moved stays set until the next press.
                if (!IsLeftMouseButtonDown())
                {
                    bool wasMoving = moved;

                    StopDragging();

                    if (wasMoving)
                        return true;

                    return false;
                }

                // Moves over windows outside this panel are passed on, but the drag stays active
                // and resumes when the cursor comes back.
                if (!IsChildControl(m.HWnd))
                    return false;

                HandleMouseMove(Control.MousePosition);

                if (moved)
                    return true;

                return false;
            }

            if (m.Msg == WM_LBUTTONUP)
            {
                if (!dragging)
                    return false;

                bool wasMoving = moved;

                HandleMouseUp();

                if (wasMoving)
                {
                    // moved is cleared only after HandleMouseUp has read it to decide whether to
                    // start momentum.
                    moved = false;
                    return true;
                }

                return false;
            }

            if (m.Msg == WM_MOUSEWHEEL)
            {
                if (!IsChildControl(m.HWnd))
                    return false;

                // The wheel delta is the signed high word of wParam. One notch is 120, and the
                // value is positive when the wheel turns away from the user.
                int delta =
                    (short)((m.WParam.ToInt64() >> 16) & 0xffff);

                HandleMouseWheel(delta);

                return true;
            }

            return false;
        }

        private bool IsChildControl(IntPtr hwnd)
        {
            if (hwnd == IntPtr.Zero)
                return false;

            // FromHandle returns null for a window that is not a WinForms control, which ends the
            // walk with false.
            Control control =
                Control.FromHandle(hwnd);

            while (control != null)
            {
                if (control == this)
                    return true;

                control = control.Parent;
            }

            return false;
        }

        #endregion

        #region Mouse Down

        private void HandleMouseDown(System.Drawing.Point screenMousePos)
        {
            if (!IsLeftMouseButtonDown())
                return;

            dragging = true;

            moved = false;

            velocityY = 0;

            dragStartMouseY = screenMousePos.Y;

            lastMouseY = screenMousePos.Y;

            dragWatch.Restart();

            StopMomentum();
        }

        #endregion

        #region Mouse Move

        private void HandleMouseMove(System.Drawing.Point screenMousePos)
        {
            if (!dragging)
                return;

            if (!IsLeftMouseButtonDown())
            {
                StopDragging();
                return;
            }

            float mouseY = screenMousePos.Y;

            float totalMovement = mouseY - dragStartMouseY;

            float deltaY = mouseY - lastMouseY;

            if (!moved)
            {
                // Until the cursor is DragThreshold pixels from the press point, lastMouseY is
                // tracked but nothing scrolls, so small jitter during a tap still reaches the
                // child as a click.
                if (Math.Abs(totalMovement) < DragThreshold)
                {
                    lastMouseY = mouseY;
                    return;
                }

                moved = true;

                if (lastDownHwnd != IntPtr.Zero)
                {
                    // WM_CANCELMODE makes the pressed child release mouse capture and cancel its
                    // pressed state.
                    SendMessage(
                        lastDownHwnd,
                        WM_CANCELMODE,
                        IntPtr.Zero,
                        IntPtr.Zero);
                }
            }
            double elapsed =
                dragWatch.Elapsed.TotalSeconds;

            if (elapsed > 0.001)
            {
                // Velocity in pixels per second is blended 70/30 with the previous value. Moving 8
                // pixels in 0.016 s gives 500 px/s, and starting from 0 the blend gives 150.
                float instantVelocity =
                    (float)(deltaY / elapsed);

                velocityY =
                    (velocityY * 0.7f) +
                    (instantVelocity * 0.3f);

                velocityY =
                    Math.Max(
                        -MaxVelocity,
                        Math.Min(MaxVelocity, velocityY));
            }

            dragWatch.Restart();

            // Content moves by the same number of pixels as the cursor, so the item under the
            // cursor stays under it. Hitting either end zeroes the velocity.
            float nextY =
                currentY + deltaY;

            int minimumTop =
                GetMinimumTop();

            if (nextY > 0)
            {
                nextY = 0;
                velocityY = 0;
            }

            if (nextY < minimumTop)
            {
                nextY = minimumTop;
                velocityY = 0;
            }

            currentY = nextY;

            SetContentPosition(currentY);

            lastMouseY = mouseY;
        }

        #endregion

        #region Mouse Up

        private void HandleMouseUp()
        {
            if (!dragging)
                return;

            dragging = false;

            dragWatch.Stop();

            if (!moved)
            {
                velocityY = 0;
                return;
            }

            // Time held still since the last move decays velocity by Friction per 16 ms frame.
            double idleSeconds =
                dragWatch.Elapsed.TotalSeconds;

            velocityY *= (float)Math.Pow(
                Friction,
                idleSeconds / 0.016);

            // The release speed is scaled again by 0.55, and anything below 30 px/s ends without
            // momentum.
            velocityY *= 0.55f;

            if (Math.Abs(velocityY) < 30f)
            {
                velocityY = 0;
                return;
            }

            StartMomentum();
        }

        #endregion

        private void StopDragging()
        {
            dragging = false;

            dragWatch.Stop();

            // moved is left unchanged here.
            velocityY = 0;
        }

        #region Mouse Wheel

        private void HandleMouseWheel(int wheelDelta)
        {
            if (wheelDelta == 0)
                return;

            StopMomentum();

            // One notch (120) in NonTouch mode jumps 85 pixels at once; a positive delta raises
            // currentY toward 0, showing earlier items. Momentum then starts at four times the
            // step, 340 px/s here, clamped to MaxVelocity.
            float scrollDelta =
                (wheelDelta / 120f) * WheelSensitivity;

            float nextY =
                currentY + scrollDelta;

            int minimumTop =
                GetMinimumTop();

            if (nextY > 0)
                nextY = 0;

            if (nextY < minimumTop)
                nextY = minimumTop;

            currentY = nextY;

            SetContentPosition(currentY);

            // KOT-style generated momentum

            velocityY = scrollDelta * 4f;

            velocityY =
                Math.Max(
                    -MaxVelocity,
                    Math.Min(MaxVelocity, velocityY));

            // Only speeds above 20 px/s start momentum, so a very small delta just jumps.
            if (Math.Abs(velocityY) > 20)
                StartMomentum();
        }

        #endregion

        #region Momentum

        private void StartMomentum()
        {
            // Below 1 px/s there is nothing to animate, so the timer is stopped instead.
            if (Math.Abs(velocityY) < 1)
            {
                StopMomentum();
                return;
            }

            momentumWatch.Restart();

            if (!momentumTimer.Enabled)
            {
                momentumTimer.Start();
            }
        }

        private void StopMomentum()
        {
            velocityY = 0;

            if (momentumTimer != null &&
                momentumTimer.Enabled)
            {
                momentumTimer.Stop();
            }

            if (momentumWatch != null)
            {
                momentumWatch.Reset();
            }
        }

        private void MomentumTimer_Tick(object sender, EventArgs e)
        {
            // A new press during momentum ends it so the drag takes over.
            if (dragging)
            {
                StopMomentum();
                return;
            }

            double elapsed =
                momentumWatch.Elapsed.TotalSeconds;

            momentumWatch.Restart();

            // The measured gap between ticks is capped at 50 ms so a stalled UI thread does not
            // produce one large jump. A zero reading falls back to 16 ms.
            if (elapsed <= 0)
                elapsed = 0.016;

            if (elapsed > 0.05)
                elapsed = 0.05;

            float dtFactor =
                (float)elapsed;

            float nextY =
                currentY +
                (velocityY * dtFactor);

            int minimumTop =
                GetMinimumTop();

            // Reaching either end stops the motion exactly at that end, with no bounce.
            if (nextY > 0)
            {
                currentY = 0;

                SetContentPosition(0);

                StopMomentum();

                return;
            }

            if (nextY < minimumTop)
            {
                currentY = minimumTop;

                SetContentPosition(minimumTop);

                StopMomentum();

                return;
            }

            currentY = nextY;

            SetContentPosition(currentY);

            // Friction is defined per 16 ms frame, so it is raised to the number of frames that
            // have elapsed; a 32 ms tick applies it twice. The factor is kept between 0.25 and 3.
            float frameScale = dtFactor / 0.016f;

            if (frameScale < 0.25f)
                frameScale = 0.25f;

            if (frameScale > 3f)
                frameScale = 3f;

            velocityY *= (float)Math.Pow(
                Friction,
                frameScale);

            // Below 8 px/s the scroll stops.
            if (Math.Abs(velocityY) < 8f)
                StopMomentum();
        }

        #endregion

        #region Scroll Helpers

        private int GetMinimumTop()
        {
            if (Content == null)
                return 0;

            // Example: a view 400 high with Content 1000 high gives -600, the lowest allowed
            // offset. Content shorter than the view gives 0.
            int hidden =
                ClientSize.Height -
                Content.Height;

            return Math.Min(0, hidden);
        }

        private void ClampPosition()
        {
            int minimumTop =
                GetMinimumTop();

            if (currentY > 0)
                currentY = 0;

            if (currentY < minimumTop)
                currentY = minimumTop;

            SetContentPosition(currentY);
        }

        private void SetContentPosition(float y)
        {
            if (Content == null)
                return;

            // Rounding turns the fractional offset into whole pixels. Top is assigned only when
            // the rounded value changes, so identical frames cause no move.
            int pixelY =
                (int)Math.Round(y);

            if (Content.Top != pixelY)
                Content.Top = pixelY;
        }

        #endregion
    }
}
