/*
 * Window subclass whose constructor fixes location at (100, 50) and size 200 by 100.
 */
namespace Elric.Examples.Example1
{
    using System.Drawing;
    using Elric.Gui;

    public class TestWindow : Window
    {
        public TestWindow()
        {
            this.Location = new Point(100, 50);
            this.Size = new Size(200, 100);
        }
    }
}
