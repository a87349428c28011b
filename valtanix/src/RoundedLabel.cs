/*
 * A Label that paints itself as a filled rounded box with an optional border, with its image and
 * text clipped to the rounded shape. Each of the four appearance setters calls Invalidate, so
 * OnPaint runs again with the new value. OnPaint builds one path from GetRoundPath, fills and
 * outlines it, and clips to it. It then places the image with GetImageRectangle and the text with
 * GetTextFlags, and restores the previous clip. base.OnPaint is not called, so Label's own
 * background and text drawing do not happen.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace valtanix
{
public class RoundedLabel : Label
{
    /// <summary>
    /// The defaults are a 15-pixel corner radius, a 1-pixel black border and a DodgerBlue fill.
    /// </summary>
    private int borderRadius = 15;
    private int borderSize = 1;
    private Color borderColor = Color.Black;
    private Color fillColor = Color.DodgerBlue;

    [System.ComponentModel.Category("Rounded Label")]
    public int BorderRadius
    {
        get { return borderRadius; }
        set
        {
            borderRadius = value;
            Invalidate();
        }
    }

    [System.ComponentModel.Category("Rounded Label")]
    public int BorderSize
    {
        get { return borderSize; }
        set
        {
            borderSize = value;
            Invalidate();
        }
    }

    [System.ComponentModel.Category("Rounded Label")]
    public Color BorderColor
    {
        get { return borderColor; }
        set
        {
            borderColor = value;
            Invalidate();
        }
    }

    [System.ComponentModel.Category("Rounded Label")]
    public Color FillColor
    {
        get { return fillColor; }
        set
        {
            fillColor = value;
            Invalidate();
        }
    }

    public RoundedLabel()
    {
        // Double buffering keeps each full repaint of the rounded shape from flickering. The text
        // starts out centered both ways.
        DoubleBuffered = true;
        TextAlign = ContentAlignment.MiddleCenter;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;

        // One is taken off Width and Height so the path's right and bottom edges fall on the last
        // visible pixel rather than one past it.
        Rectangle rect =
            new Rectangle(0, 0, Width - 1, Height - 1);

        using (GraphicsPath path =
            GetRoundPath(rect, BorderRadius))
        {
            // Fill rounded background
            using (SolidBrush brush = new SolidBrush(FillColor))
            {
                g.FillPath(brush, path);
            }

            // Border
            if (BorderSize > 0)
            {
                // The pen is centered on the path, so with a border wider than one pixel, half of
                // it lies outside the path and can be cut off at the control's edges.
                using (Pen pen =
                    new Pen(BorderColor, BorderSize))
                {
                    g.DrawPath(pen, path);
                }
            }

            // Save clipping region
            Region oldClip = g.Clip;

            // Clipping to the path keeps the image and text inside the rounded corners. The old
            // clip is restored afterwards so later drawing on this Graphics is not confined to the
            // shape.
            g.SetClip(path);

            // Image inside rounded corners
            if (Image != null)
            {
                Rectangle imageRect =
                    GetImageRectangle(Image.Size);

                g.DrawImage(Image, imageRect);
            }

            // Text
            TextRenderer.DrawText(
                g,
                Text,
                Font,
                rect,
                ForeColor,
                GetTextFlags());

            // Restore clipping region
            g.Clip = oldClip;
        }
    }

    // ---------------------------------------------------------
    // Image Position
    // ---------------------------------------------------------

    private Rectangle GetImageRectangle(Size imageSize)
    {
        // Maps ImageAlign to a top-left point with a 2-pixel inset from the edges. Centered axes
        // use integer division: a 100-pixel-wide label with a 40-pixel image gives x = 30. An
        // image larger than the label gets a negative offset and is cut off by the clip.
        int x = 0;
        int y = 0;

        switch (ImageAlign)
        {
            case ContentAlignment.TopLeft:
                x = 2;
                y = 2;
                break;

            case ContentAlignment.TopCenter:
                x = (Width - imageSize.Width) / 2;
                y = 2;
                break;

            case ContentAlignment.TopRight:
                x = Width - imageSize.Width - 2;
                y = 2;
                break;

            case ContentAlignment.MiddleLeft:
                x = 2;
                y = (Height - imageSize.Height) / 2;
                break;

            case ContentAlignment.MiddleCenter:
                x = (Width - imageSize.Width) / 2;
                y = (Height - imageSize.Height) / 2;
                break;

            case ContentAlignment.MiddleRight:
                x = Width - imageSize.Width - 2;
                y = (Height - imageSize.Height) / 2;
                break;

            case ContentAlignment.BottomLeft:
                x = 2;
                y = Height - imageSize.Height - 2;
                break;

            case ContentAlignment.BottomCenter:
                x = (Width - imageSize.Width) / 2;
                y = Height - imageSize.Height - 2;
                break;

            case ContentAlignment.BottomRight:
                x = Width - imageSize.Width - 2;
                y = Height - imageSize.Height - 2;
                break;
        }

        return new Rectangle(x, y, imageSize.Width, imageSize.Height);
    }

    // ---------------------------------------------------------
    // Text Position
    // ---------------------------------------------------------

    private TextFormatFlags GetTextFlags()
    {
        // WordBreak is always set so long text wraps inside the rectangle. TextFormatFlags.Default
        // is zero, so TopLeft adds nothing and relies on TextRenderer drawing at the top left by
        // default.
        TextFormatFlags flags = TextFormatFlags.WordBreak;

        switch (TextAlign)
        {
            case ContentAlignment.TopLeft:
                flags |= TextFormatFlags.Default;
                break;

            case ContentAlignment.TopCenter:
                flags |= TextFormatFlags.HorizontalCenter;
                break;

            case ContentAlignment.TopRight:
                flags |= TextFormatFlags.Right;
                break;

            case ContentAlignment.MiddleLeft:
                flags |= TextFormatFlags.VerticalCenter;
                break;

            case ContentAlignment.MiddleCenter:
                flags |=
                    TextFormatFlags.HorizontalCenter |
                    TextFormatFlags.VerticalCenter;
                break;

            case ContentAlignment.MiddleRight:
                flags |=
                    TextFormatFlags.Right |
                    TextFormatFlags.VerticalCenter;
                break;

            case ContentAlignment.BottomLeft:
                flags |= TextFormatFlags.Bottom;
                break;

            case ContentAlignment.BottomCenter:
                flags |=
                    TextFormatFlags.Bottom |
                    TextFormatFlags.HorizontalCenter;
                break;

            case ContentAlignment.BottomRight:
                flags |=
                    TextFormatFlags.Bottom |
                    TextFormatFlags.Right;
                break;
        }

        return flags;
    }

    // ---------------------------------------------------------
    // Rounded Rectangle
    // ---------------------------------------------------------

    private GraphicsPath GetRoundPath(
        Rectangle rect,
        int radius)
    {
        GraphicsPath path = new GraphicsPath();

        // A zero or negative radius gives a plain rectangle path.
        if (radius <= 0)
        {
            path.AddRectangle(rect);
            return path;
        }

        int diameter = radius * 2;

        // The four arcs run clockwise from the top-left corner, with start angles 180, 270, 0 and
        // 90, each sweeping 90 degrees; GraphicsPath joins consecutive arcs with straight lines.
        // Example: rect 0,0,99,39 with radius 15 gives a diameter of 30, so the top-right arc's
        // box starts at x = 69.
        path.AddArc(
            rect.Left,
            rect.Top,
            diameter,
            diameter,
            180,
            90);

        path.AddArc(
            rect.Right - diameter,
            rect.Top,
            diameter,
            diameter,
            270,
            90);

        path.AddArc(
            rect.Right - diameter,
            rect.Bottom - diameter,
            diameter,
            diameter,
            0,
            90);

        path.AddArc(
            rect.Left,
            rect.Bottom - diameter,
            diameter,
            diameter,
            90,
            90);

        // CloseFigure adds the final edge, from the end of the bottom-left arc back to the start
        // of the first arc.
        path.CloseFigure();

        return path;
    }
}
}
