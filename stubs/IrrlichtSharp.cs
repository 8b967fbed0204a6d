// Stand-in for the IrrlichtSharp renderer and its window: it draws nothing and prints each
// frame's 2D draw calls. Each line of standard input is a frame and may hold a mouse event,
// "LeftDown X Y", "Move X Y" or "LeftUp X Y"; the end of input closes the window.
namespace IrrlichtSharp
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Scene;
    using Video;

    public static class Logger
    {
        public enum Level { Information, Fatal }

        public static Level LoggingLevel;
    }

    public enum MouseEventType { LeftDown, LeftUp, Move }

    public class Timer
    {
        public uint Time;
    }

    public class IrrlichtDevice
    {
        public readonly Timer Timer = new Timer();
        public readonly List<string> FileSystem = new List<string> { "" };
        public readonly VideoDriver VideoDriver;
        public readonly SceneManager SceneManager;

        public event Action<MouseEventType, Point> OnMouse;

        public IrrlichtDevice()
        {
            VideoDriver = new VideoDriver { FileSystem = FileSystem };
            SceneManager = new SceneManager { Timer = Timer };
        }

        public bool Run()
        {
            string line = Console.ReadLine();
            string[] words = (line ?? "").Split(' ');
            if (words.Length == 3)
            {
                OnMouse?.Invoke(Enum.Parse<MouseEventType>(words[0]), new Point(int.Parse(words[1]), int.Parse(words[2])));
            }

            return line != null;
        }
    }
}

namespace IrrlichtSharp.Core
{
    public struct Vector3Df
    {
        public float X, Y, Z;

        public Vector3Df(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}

namespace IrrlichtSharp.Video
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using Core;

    public class ITexture
    {
        public string Name;
    }

    public enum LightTypes { Directional }

    public enum MaterialFlags { Lighting }

    public class Light
    {
        public LightTypes Type;
        public Color AmbientColor, DiffuseColor;
        public Vector3Df Position;
    }

    public class VideoDriver
    {
        internal List<string> FileSystem;

        public ITexture GetTexture(string file)
        {
            // In this stub the texture holds only the file name and is returned only if the file
            // exists in a listed folder, otherwise null; Irrlicht loads the image data.
            return FileSystem.Exists(folder => File.Exists(Path.Combine(folder, file))) ? new ITexture { Name = file } : null;
        }

        public void AddDynamicLight(Light light)
        {
        }

        public void BeginScene()
        {
            Console.WriteLine("frame");
        }

        /// <summary>
        /// Does nothing in this stub, whereas Irrlicht presents the drawn frame here.
        /// </summary>
        public void EndScene()
        {
        }

        public void Draw2DRectangle(Rectangle rectangle, Color from, Color to, LinearGradientMode mode)
        {
            Console.WriteLine($"  rectangle {rectangle} {from.Name} to {to.Name} {mode}");
        }

        public void Draw2DImage(ITexture texture, Point position)
        {
            Console.WriteLine($"  image {texture.Name} at {position}");
        }

        public void DrawText(string text, Rectangle rectangle, string font)
        {
            Console.WriteLine($"  text \"{text}\" {font} in {rectangle}");
        }
    }
}

namespace IrrlichtSharp.Scene
{
    using System;
    using Core;
    using Video;

    public class Animator
    {
    }

    public class SceneNode
    {
        public void AddAnimator(Animator animator)
        {
        }

        public void SetMaterialTexture(int layer, ITexture texture)
        {
        }

        public void SetMaterialFlag(MaterialFlags flag, bool value)
        {
        }
    }

    public class CameraSceneNode : SceneNode
    {
        public Vector3Df Position, Target;
    }

    public class SceneManager
    {
        internal Timer Timer;

        public SceneNode AddTestSceneNode(float size)
        {
            return new SceneNode();
        }

        public void AddSkyBoxSceneNode(ITexture[] textures)
        {
            Console.WriteLine("skybox " + string.Join(" ", Array.ConvertAll(textures, texture => texture?.Name)));
        }

        public CameraSceneNode AddCameraSceneNode()
        {
            return new CameraSceneNode();
        }

        public Animator CreateRotationAnimator(Vector3Df rotation)
        {
            return new Animator();
        }

        public void DrawAll()
        {
            Console.WriteLine("  scene at " + Timer.Time + " ms");
        }
    }
}
