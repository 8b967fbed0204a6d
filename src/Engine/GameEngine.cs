/*
 * Runs the main loop. A subclass registers components in InitialiseComponents, and Run initialises
 * them in the order they were added. Each frame then advances the device timer by the milliseconds
 * since the previous frame and raises Render between BeginScene and EndScene. Components receive
 * the device's scene manager and video driver when added, and they subscribe to Render during
 * initialisation. A small console logger filters messages by level.
 */
namespace Elric.Engine
{
    using System;
    using System.Collections.Generic;
    using IrrlichtSharp;
    using IrrlichtSharp.Scene;
    using IrrlichtSharp.Video;

    public abstract class GameEngineBase
    {
        public readonly IrrlichtDevice Device = new IrrlichtDevice();

        public event EventHandler Render;

        protected void OnRender()
        {
            Render?.Invoke(this, EventArgs.Empty);
        }
    }

    public abstract class GameEngine : GameEngineBase
    {
        List<Component> components = new List<Component>();

        /// <summary>
        /// Initialises the components, then runs a frame each turn of the device until its window closes.
        /// </summary>
        public void Run()
        {
            // This shares the device's folder list with FileManager, and it must come before
            // component initialisation because GuiComponent adds its folder then.
            ILS.FileManager.FileSystem = Device.FileSystem;
            InitialiseComponents();
            // Initialising in the order of adding also fixes the order in which the components'
            // Render handlers run.
            foreach (Component component in components)
            {
                component.Initialise(this);
            }

            // The start time is taken after initialisation, so the first frame's elapsed time
            // leaves out loading.
            int last = Environment.TickCount;
            while (Device.Run())
            {
                int now = Environment.TickCount;
                // The subtraction survives TickCount wrapping: last = int.MaxValue - 5 and now =
                // int.MinValue + 4 give 10 in unchecked arithmetic.
                UpdateEngine(new UpdateEventArgs((uint)(now - last)));
                last = now;
                Device.VideoDriver.BeginScene();
                OnRender();
                Device.VideoDriver.EndScene();
            }
        }

        protected void AddComponent(Component component)
        {
            // These are set here so the component can use them in Initialise; a component added
            // after Run has started is never initialised.
            component.SceneManager = Device.SceneManager;
            component.VideoDriver = Device.VideoDriver;
            components.Add(component);
        }

        protected abstract void InitialiseComponents();

        /// <summary>
        /// Advances the simulation time by the time passed since the last frame.
        /// </summary>
        protected virtual void UpdateEngine(UpdateEventArgs e)
        {
            // An override that skips this call leaves the device timer where it was.
            Device.Timer.Time += e.ElapsedTime;
        }
    }

    public abstract class Component
    {
        protected internal SceneManager SceneManager;
        protected internal VideoDriver VideoDriver;

        public abstract void Initialise(GameEngineBase elricEngine);
    }

    public class UpdateEventArgs : EventArgs
    {
        public readonly uint ElapsedTime;

        public UpdateEventArgs(uint elapsedTime)
        {
            ElapsedTime = elapsedTime;
        }
    }

    public static class Logger
    {
        public enum Level { Warning, Critical }

        /// <summary>
        /// Defaults to Warning, the lowest level, so both levels print until this is raised to
        /// Critical.
        /// </summary>
        public static Level LogLevel;

        public static void Log(Level level, string message)
        {
            if (level >= LogLevel)
            {
                Console.WriteLine(level + ": " + message);
            }
        }
    }
}
