/*
 * Defines the concrete controls, the skins and the window-decoration factory. Most control types
 * add no behaviour of their own. Their type alone selects the image that LoadImage fetches, and
 * for DragBox it makes the gui start a drag instead of a click. Close and tick boxes change state
 * before raising Click, so handlers see the new state.
 */
namespace Elric.Gui
{
    using System;
    using System.Drawing;

    public class Window : Control
    {
    }

    public class Button : Control
    {
    }

    public class Label : Control
    {
    }

    public class TitleBar : Control
    {
    }

    public class DragBox : Control
    {
        /// <summary>
        /// Draws nothing, so the drag box is an invisible area over the title bar that still takes
        /// presses.
        /// </summary>
        internal override void Draw()
        {
        }
    }

    public class CloseBox : Control
    {
        internal override void OnClick()
        {
            Parent.Visible = false;
            base.OnClick();
        }
    }

    public class TickBox : Control
    {
        public bool Ticked;

        public TickBox()
        {
            Size = new Size(19, 19);
        }

        internal override void Draw()
        {
            // Text is rewritten each frame, so any text set by the caller is replaced.
            Text = Ticked ? "X" : null;
            base.Draw();
        }

        internal override void OnClick()
        {
            Ticked = !Ticked;
            base.OnClick();
        }
    }

    public class GuiEventArgs : EventArgs
    {
    }

    public enum Style { Sans, Roman }

    public class Skin
    {
        // the two colours of each preset, in the order of Preset
        static readonly Color[] colours = { Color.Silver, Color.Gray, Color.Red, Color.DarkRed, Color.LightGreen, Color.DarkGreen, Color.Salmon, Color.Red };

        public Color Colour1, Colour2;

        public enum Preset { Grey, Red, GreenSquare, RedSquareThin }

        public static Skin GetPreset(Preset preset)
        {
            // Preset number n takes entries 2n and 2n+1; RedSquareThin, which is 3, gives Salmon
            // to Red.
            return new Skin { Colour1 = colours[2 * (int)preset], Colour2 = colours[2 * (int)preset + 1] };
        }
    }

    /// <summary>
    /// Makes a window's title bar, drag box and close button; the caller creates each.
    /// </summary>
    public class Create
    {
        public TitleBar TitleBar(Window window)
        {
            return new TitleBar { Parent = window, Size = new Size(window.Size.Width, 20), Skin = window.Skin, Text = window.Text };
        }

        public DragBox DragBox(Window window)
        {
            // Sizes are read from the window at this moment; for a 200-wide window the drag box
            // spans x 0 to 180 and the close box 180 to 200, so they don't overlap.
            return new DragBox { Parent = window, Size = new Size(window.Size.Width - 20, 20) };
        }

        public CloseBox CloseButton(Window window)
        {
            return new CloseBox { Parent = window, Location = new Point(window.Size.Width - 20, 0), Size = new Size(20, 20), Text = "X" };
        }
    }
}
