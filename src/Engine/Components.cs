/*
 * Provides engine components that each hook into the engine's Render event when initialised: a gui
 * layer, a logo drawn at the screen's top-left corner, and a skybox built from six textures.
 * GuiComponent sets up the shared desktop list and driver that every Control uses. It paints shown
 * controls each frame and routes mouse events either to a control's click or to dragging a window
 * by its drag box. Render handlers run in subscription order, so a component initialised later
 * draws over earlier ones.
 */
namespace Elric.Engine.Components
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Elric.Gui;
    using IrrlichtSharp;
    using IrrlichtSharp.Video;
    using ILS;

    /// <summary>
    /// Draws the gui's controls and turns the device's mouse events into clicks and drags.
    /// </summary>
    public class GuiComponent : Component
    {
        /// <summary>
        /// The drag box held by the current left press, or null when no drag is under way.
        /// </summary>
        DragBox dragging;
        /// <summary>
        /// Last pointer position seen; it is updated after every event, so each move is measured
        /// from the one before.
        /// </summary>
        Point mouse;

        public override void Initialise(GameEngineBase elricEngine)
        {
            FileManager.AddDirectory("gui");
            // CreateControl adds to this list, so controls can only be created after this
            // initialisation has run.
            Control.Desktop = new List<Control>();
            Control.VideoDriver = VideoDriver;
            elricEngine.Render += new EventHandler(this.elricEngine_Render);
            elricEngine.Device.OnMouse += new Action<MouseEventType, Point>(this.Device_OnMouse);
        }

        private void elricEngine_Render(object sender, EventArgs e)
        {
            // Desktop order is paint order, so controls created later are drawn over earlier ones.
            foreach (Control control in Control.Desktop.FindAll(c => c.Shown))
            {
                control.Draw();
            }
        }

        private void Device_OnMouse(MouseEventType type, Point point)
        {
            if (type == MouseEventType.LeftDown)
            {
                // FindLast picks the latest-created shown control under the pointer, which is the
                // one painted on top; a drag box must therefore be created after its title bar to
                // take the press.
                Control hit = Control.Desktop.FindLast(c => c.Shown && c.Bounds.Contains(point));
                dragging = hit as DragBox;
                // A press on a drag box starts a drag and raises no click, and a press on empty
                // space clears any drag.
                if (hit != null && dragging == null)
                {
                    hit.OnClick();
                }
            }
            else if (type == MouseEventType.Move && dragging != null)
            {
                // Moving the parent moves every child as well, since child bounds are relative; a
                // move from (30,5) to (40,8) shifts the window by (10,3).
                dragging.Parent.Location += (Size)point - (Size)mouse;
            }
            else if (type == MouseEventType.LeftUp)
            {
                dragging = null;
            }

            mouse = point;
        }
    }

    public class LogoOverlay : Component
    {
        string file;
        ITexture logo;

        public LogoOverlay(string file)
        {
            this.file = file;
        }

        public override void Initialise(GameEngineBase elricEngine)
        {
            logo = VideoDriver.GetTexture(file);
            elricEngine.Render += new EventHandler(this.elricEngine_Render);
        }

        private void elricEngine_Render(object sender, EventArgs e)
        {
            VideoDriver.Draw2DImage(logo, new Point(0, 0));
        }
    }

    public class Skybox : Component
    {
        string name;

        public Skybox(string name)
        {
            this.name = name;
        }

        public override void Initialise(GameEngineBase elricEngine)
        {
            // For the name "sky" this asks for sky_up.jpg, sky_dn.jpg, sky_lf.jpg, sky_rt.jpg,
            // sky_ft.jpg and sky_bk.jpg, in that order.
            SceneManager.AddSkyBoxSceneNode(Array.ConvertAll(new[] { "up", "dn", "lf", "rt", "ft", "bk" }, side => VideoDriver.GetTexture(name + "_" + side + ".jpg")));
        }
    }
}
