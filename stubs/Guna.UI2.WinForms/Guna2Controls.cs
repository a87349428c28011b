// Stand-in for the Guna.UI2.WinForms package (not served here): each control is the nearest plain
// WinForms control with only the members the program sets. Colours that map to a plain control's
// look are applied; radius, shadow, gradient and state colours are kept but not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Guna.UI2.WinForms.Enums;
using Guna.UI2.WinForms.Suite;
using ButtonState = Guna.UI2.WinForms.Suite.ButtonState;

namespace Guna.UI2.WinForms.Enums
{
    public enum ShadowMode
    {
        Circle
    }
}

namespace Guna.UI2.WinForms.Suite
{
    public class ButtonState
    {
        public Color BorderColor { get; set; }
        public Color CustomBorderColor { get; set; }
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color ForeColor { get; set; }
    }

    public class TextBoxState
    {
        public Color BorderColor { get; set; }
        public Color FillColor { get; set; }
        public Color ForeColor { get; set; }
        public Color PlaceholderForeColor { get; set; }
    }

    public class ToggleSwitchState
    {
        public Color BorderColor { get; set; }
        public Color FillColor { get; set; }
        public Color InnerBorderColor { get; set; }
        public Color InnerColor { get; set; }
    }

    public class CustomRadioButtonState
    {
        public Color BorderColor { get; set; }
        public int BorderThickness { get; set; }
        public Color FillColor { get; set; }
        public Color InnerColor { get; set; }
    }

    public class ShadowDecoration
    {
        public int Depth { get; set; }
        public bool Enabled { get; set; }
        public Padding Shadow { get; set; }
        public ShadowMode Mode { get; set; }
    }
}

namespace Guna.UI2.WinForms
{
    public class Guna2BorderlessForm : Component
    {
        public enum AnimateWindowType
        {
            AW_BLEND
        }

        /// <summary>
        /// Unlike the package's component, this one changes nothing on the form it is given: the
        /// form keeps its border, and AnimationType, BorderRadius, ContainerControl and the drag
        /// settings are only stored.
        /// </summary>
        public Guna2BorderlessForm(IContainer container)
        {
            container.Add(this);
        }

        public AnimateWindowType AnimationType { get; set; }
        public int BorderRadius { get; set; }
        public ContainerControl ContainerControl { get; set; }
        public double DockIndicatorTransparencyValue { get; set; }
        public bool TransparentWhileDrag { get; set; }
    }

    public class Guna2Button : Button
    {
        public Guna2Button()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public DashStyle BorderStyle { get; set; }
        public int BorderThickness { get; set; }
        public Color CustomBorderColor { get; set; }
        public Padding CustomBorderThickness { get; set; }
        public ButtonState CheckedState { get; } = new ButtonState();
        public ButtonState DisabledState { get; } = new ButtonState();
        public ButtonState HoverState { get; } = new ButtonState();
        public ShadowDecoration ShadowDecoration { get; } = new ShadowDecoration();
        /// <summary>
        /// ImageSize is only stored here, so the button's image is drawn at its own size, while
        /// Guna scales the image to ImageSize.
        /// </summary>
        public Size ImageSize { get; set; }
        public Color PressedColor { get; set; }
        public int PressedDepth { get; set; }

        public Color FillColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public new HorizontalAlignment TextAlign
        {
            get { return Horizontal(base.TextAlign); }
            set { base.TextAlign = Content(value); }
        }

        public new HorizontalAlignment ImageAlign
        {
            get { return Horizontal(base.ImageAlign); }
            set { base.ImageAlign = Content(value); }
        }

        private static ContentAlignment Content(HorizontalAlignment align)
        {
            return align == HorizontalAlignment.Left ? ContentAlignment.MiddleLeft
                : align == HorizontalAlignment.Right ? ContentAlignment.MiddleRight
                : ContentAlignment.MiddleCenter;
        }

        private static HorizontalAlignment Horizontal(ContentAlignment align)
        {
            return align == ContentAlignment.MiddleLeft ? HorizontalAlignment.Left
                : align == ContentAlignment.MiddleRight ? HorizontalAlignment.Right
                : HorizontalAlignment.Center;
        }
    }

    public class Guna2GradientButton : Guna2Button
    {
        public Color FillColor2 { get; set; }
    }

    public class Guna2CircleButton : Guna2Button
    {
    }

    public class Guna2TextBox : TextBox
    {
        public Guna2TextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public TextBoxState DisabledState { get; } = new TextBoxState();
        public TextBoxState FocusedState { get; } = new TextBoxState();
        public TextBoxState HoverState { get; } = new TextBoxState();
        public Image IconLeft { get; set; }
        public Color PlaceholderForeColor { get; set; }
        /// <summary>
        /// The placeholder text and IconLeft are stored but never shown, while Guna draws
        /// PlaceholderText in an empty box and the icon at its left.
        /// </summary>
        public string PlaceholderText { get; set; }

        public string DefaultText
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>
    /// This stub appears as a plain check box rather than a sliding switch.
    /// </summary>
    public class Guna2ToggleSwitch : CheckBox
    {
        public ToggleSwitchState CheckedState { get; } = new ToggleSwitchState();
        public ToggleSwitchState UncheckedState { get; } = new ToggleSwitchState();
    }

    public class Guna2CheckBox : CheckBox
    {
    }

    public class Guna2RadioButton : RadioButton
    {
    }

    public class Guna2CustomRadioButton : RadioButton
    {
        public CustomRadioButtonState CheckedState { get; } = new CustomRadioButtonState();
        public CustomRadioButtonState UncheckedState { get; } = new CustomRadioButtonState();
    }

    public class Guna2ComboBox : ComboBox
    {
    }

    public class Guna2NumericUpDown : NumericUpDown
    {
    }

    public class Guna2TabControl : TabControl
    {
    }

    public class Guna2ProgressBar : ProgressBar
    {
    }

    public class Guna2PictureBox : PictureBox
    {
        /// <summary>
        /// The image is drawn unrotated because ImageRotate is only stored.
        /// </summary>
        public float ImageRotate { get; set; }

        public Color FillColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }

    public class Guna2Panel : Panel
    {
        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public int BorderThickness { get; set; }

        public Color FillColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }

    public class Guna2GradientPanel : Guna2Panel
    {
        public Color FillColor2 { get; set; }
    }

    public class Guna2GroupBox : GroupBox
    {
        public int BorderRadius { get; set; }
        public Color CustomBorderColor { get; set; }
    }

    public class Guna2Separator : Control
    {
        public Color FillColor { get; set; } = Color.Silver;

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen pen = new Pen(FillColor))
            {
                e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
            }
        }
    }

    public class Guna2VSeparator : Control
    {
        public Color FillColor { get; set; } = Color.Silver;
        public int FillThickness { get; set; } = 1;

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen pen = new Pen(FillColor, FillThickness))
            {
                e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
            }
        }
    }

    public class Guna2WinProgressIndicator : Label
    {
        public bool AutoStart { get; set; }
        public Color ProgressColor { get; set; }
        public bool UseTransparentBackground { get; set; }

        /// <summary>
        /// In this stub, Start shows the text "..." and Stop clears it, in place of Guna's animated
        /// ring; AutoStart starts nothing and ProgressColor is not used.
        /// </summary>
        public void Start()
        {
            Text = "...";
        }

        public void Stop()
        {
            Text = "";
        }
    }
}
