/*
 * Defines the base gui control. All controls share one static desktop list and video driver, which
 * the gui component fills in. CreateControl puts a control on that list, where it is painted each
 * frame and hit-tested on clicks. Position is relative to the parent, and a hidden parent hides
 * its children.
 */
namespace Elric.Gui
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using IrrlichtSharp.Video;

    /// <summary>
    /// A gui control, placed relative to its parent; once created it is drawn and takes clicks.
    /// </summary>
    public class Control
    {
        internal static List<Control> Desktop;
        internal static VideoDriver VideoDriver;

        public Control Parent;
        public Point Location;
        public Size Size = new Size(125, 25);
        public string Text;
        /// <summary>
        /// GetPreset returns a new Skin, so each control can change its own colours alone.
        /// </summary>
        public Skin Skin = Skin.GetPreset(Skin.Preset.Grey);
        public Style Style;
        public bool Visible = true;
        public bool GradientCreate = true;
        public LinearGradientMode GradientMode;
        /// <summary>
        /// This must stay within 0 to 255, or Color.FromArgb throws.
        /// </summary>
        public int Alpha = 255;
        ITexture image;

        public event EventHandler<GuiEventArgs> Click;

        public Rectangle Bounds
        {
            // Absolute bounds are summed up the parent chain: a window at (100,50) with a child at
            // (180,0) puts the child at (280,50).
            get { return new Rectangle(Parent == null ? Location : Parent.Bounds.Location + (Size)Location, Size); }
        }

        public bool Shown
        {
            get { return Visible && (Parent == null || Parent.Shown); }
        }

        public void CreateControl()
        {
            Desktop.Add(this);
        }

        public void LoadImage()
        {
            // The file is named after the runtime type, so a TickBox loads TickBox.png; if the
            // driver returns null, no image is drawn.
            image = VideoDriver.GetTexture(GetType().Name + ".png");
        }

        internal virtual void Draw()
        {
            Color from = Color.FromArgb(Alpha, Skin.Colour1);
            // With GradientCreate false both ends are Colour1, which gives a flat fill.
            VideoDriver.Draw2DRectangle(Bounds, from, GradientCreate ? Color.FromArgb(Alpha, Skin.Colour2) : from, GradientMode);
            if (image != null)
            {
                VideoDriver.Draw2DImage(image, Bounds.Location);
            }

            if (Text != null)
            {
                VideoDriver.DrawText(Text, Bounds, Style.ToString());
            }
        }

        internal virtual void OnClick()
        {
            Click?.Invoke(this, new GuiEventArgs());
        }
    }
}
