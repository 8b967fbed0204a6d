/*
 * Builds a demo interface of three windows at startup. The first is a fixed base window, and the
 * second is a draggable, partly transparent window holding buttons, a tick box and a label. The
 * third is a tall red window that can be dragged and shown or hidden. Each control is configured
 * and given its parent, then has CreateControl called. The fields button3, tick and redWindow keep
 * references so the click handlers can change their visibility later.
 */
namespace Elric.Examples.Example1
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Elric.Engine;
    using Elric.Gui;
    using IrrlichtSharp.Video;
    using ILS;

    /// <summary>
    /// Example Gui
    /// </summary>
    public class TestGui : Component
    {
        Window redWindow;
        Button button3;
        TickBox tick;

        /// <summary>
        /// Override to inherit
        /// </summary>
        /// <param name="elricEngine">GameEngineBase object</param>
        public override void Initialise(GameEngineBase elricEngine)
        {
            // base window
            TestWindow baseWindow = new TestWindow();
            // TestWindow sets its own location and size, so only creation and image loading are
            // needed here.
            baseWindow.CreateControl();                  
            baseWindow.LoadImage();                        
            
            // transparent window
            Window window1 = new Window();
            window1.Location = new Point(100, 200);
            window1.Size = new Size(400, 100);
            window1.Skin = Skin.GetPreset(Skin.Preset.GreenSquare);
            window1.Text = "Drag me around the screen...";
            window1.CreateControl();
            // Alpha is assigned after CreateControl, unlike the other window1 properties.
            window1.Alpha = 200;

            // a button
            Button b2 = new Button();
            b2.Location = new Point(135, 30);
            // Each child gets its Parent before CreateControl, and every control below keeps that
            // order.
            b2.Parent = window1;
            b2.CreateControl();
            b2.LoadImage();

            // a button
            Button b3 = new Button();
            b3.Location = new Point(5, 30);
            b3.Parent = window1;
            b3.CreateControl();
            b3.Text = "oook";

            // a button
            Button b = new Button();
            b.Location = new Point(5, 60);
            b.Parent = window1;
            // Only this button turns gradient creation off; the others keep Button's default.
            b.GradientCreate = false;
            b.CreateControl();
            b.Text = "Button toggle";
            // The "Button toggle" button is wired to b2_Click, so clicking it shows or hides
            // button3.
            b.Click += new System.EventHandler<GuiEventArgs>(b2_Click);

            // a button
            button3 = new Button();
            button3.Location = new Point(265, 30);
            button3.Parent = window1;
            button3.Text = "Working Properly";
            button3.CreateControl();

            // a tickbox
            tick = new TickBox();
            tick.Location = new Point(135, 60);
            tick.Parent = window1;            
            tick.CreateControl();
            tick.Click += new System.EventHandler<GuiEventArgs>(tick_Click);

            // a label
            Label label = new Label();
            label.Location = new Point(155, 60);
            label.Parent = window1;
            label.Text = "Big red bar on the right's visibility";
            label.Size = new Size(180, 19);
            // The label and the tick box both act on redWindow, through different handlers.
            label.Click += new System.EventHandler<GuiEventArgs>(label_Click);
            label.Style = Style.Roman;
            label.Skin = Skin.GetPreset(Skin.Preset.RedSquareThin);
            label.CreateControl();

            // create neccessary components
            Create c = new Create();
            // Create builds the title bar, drag box and close box for window1, and each returned
            // control still needs its own CreateControl call.
            c.TitleBar(window1).CreateControl();
            c.DragBox(window1).CreateControl();
            CloseBox cb = c.CloseButton(window1);
            cb.Click += new System.EventHandler<GuiEventArgs>(cb_Click);
            cb.CreateControl();
            
            // test window
            redWindow = new Window();
            redWindow.Location = new Point(650, 50);
            redWindow.Size = new Size(100, 500);
            redWindow.GradientMode = LinearGradientMode.ForwardDiagonal;
            redWindow.Skin = Skin.GetPreset(Skin.Preset.Red);
            redWindow.CreateControl();                                    

            // drag area
            DragBox db = new DragBox();
            db.Parent = redWindow;            
            // The drag area takes the red window's full size, so it covers the whole window.
            db.Size = redWindow.Size;                                    
            db.CreateControl();
        }

        void cb_Click(object sender, GuiEventArgs e)
        {
            
        }

        void label_Click(object sender, GuiEventArgs e)
        {
            // Flips the tick box, then makes redWindow match it: a ticked box becomes unticked and
            // the red window is hidden.
            tick.Ticked = tick.Ticked == true ? false : true;
            redWindow.Visible = tick.Ticked;
        }

        void tick_Click(object sender, GuiEventArgs e)
        {
            // Flips redWindow's visibility directly without reading the tick state, so the two can
            // drift apart.
            redWindow.Visible = redWindow.Visible == true ? false : true;
        }

        void b2_Click(object sender, GuiEventArgs e)
        {            
            button3.Visible = button3.Visible == true ? false : true;
        }

        void b_Click(object sender, GuiEventArgs e)
        {
            redWindow.Visible = redWindow.Visible == true ? false : true;
        }
    }    
}
