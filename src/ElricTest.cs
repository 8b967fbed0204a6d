namespace Elric.Examples.Example1
{
    using Engine;
    using Engine.Components;

    /// <summary>
    /// Test Engine
    /// </summary>
    public class ElricTest : GameEngine
    {
        public static void Main()
        {
            new ElricTest().Run();
        }

        /// <summary>
        /// Registers the scene, GUI and overlay components in the order they are added, after
        /// quieting both engine and Irrlicht logging.
        /// </summary>
        protected override void InitialiseComponents()
        {
            // use log to suppress oddness
            Logger.LogLevel = Logger.Level.Critical;

            // use log to suppress Irrlicht logging, to use it see the effect Excessive Verbosity brings
            IrrlichtSharp.Logger.LoggingLevel = IrrlichtSharp.Logger.Level.Fatal;            

            // tell the file manager where our media is stored, useful if program runs from different folder level
            ILS.FileManager.AddDirectory("logo");
            ILS.FileManager.AddDirectory("skybox");

            // add a Gui component
            this.AddComponent(new GuiComponent());

            // add a test component to render a cube
            this.AddComponent(new RotatingCube());         
   
            // add a test component to show some test gui working
            this.AddComponent(new TestGui());

            // add a logo component
            this.AddComponent(new LogoOverlay("ils_26b.png"));

            // add a skybox component
            this.AddComponent(new Skybox("irrlicht2"));
        }

        /// <summary>
        /// Update dictates the time in which time passes in the simulation
        /// </summary>
        /// <param name="e">UpdateEventArgs class</param>
        protected override void UpdateEngine( UpdateEventArgs e )
        {
            // Keeps the base update so simulation time still advances.
            base.UpdateEngine(e);
        }
    }
}
