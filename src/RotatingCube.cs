/*
 * Builds a cube that spins about the Y axis, with a texture and lighting, plus one directional
 * light and a camera. It also subscribes to the engine's Render event so the scene is drawn every
 * frame. All setup happens in Initialise, which must run before any drawing because it subscribes
 * the handler.
 */
namespace Elric.Examples.Example1
{
    using System;
    using System.Drawing;    
    using Engine;
    using IrrlichtSharp.Core;
    using IrrlichtSharp.Scene;
    using IrrlichtSharp.Video;
    using ILS;

    /// <summary>
    /// Rotating Cube component, test for ELRIC
    /// </summary>
    public class RotatingCube : Component
    {
        SceneNode test;

        public override void Initialise(GameEngineBase elricEngine)
        {                        
            // Registered ahead of the texture lookup below, which names the file without any
            // folder.
            FileManager.AddDirectory("Textures");

            test = SceneManager.AddTestSceneNode(8);

            test.AddAnimator( SceneManager.CreateRotationAnimator(new Vector3Df(0, 1, 0)));

            ITexture texture = VideoDriver.GetTexture("rockwall.png");
            test.SetMaterialTexture(0, texture);
            test.SetMaterialFlag(MaterialFlags.Lighting, true);

            Light light = new Light();                        
            light.Type = LightTypes.Directional;
            light.AmbientColor = Color.DimGray;
            light.DiffuseColor = Color.LightGoldenrodYellow;
            // The height term works out to 450 * 0.001 = 0.45, so the light sits at (0, 0.45, 1).
            light.Position = new Vector3Df(0, 450 * 0.001f, 1);            
            VideoDriver.AddDynamicLight(light);
            
            // add a camera
            CameraSceneNode camera = SceneManager.AddCameraSceneNode();
            // The camera sits ten units back along negative Z and aims at a default-constructed
            // vector.
            camera.Position = new Vector3Df(0, 0, -10);
            camera.Target = new Vector3Df();
            
            // add a render method to our delegate so we can render our 3D scene
            elricEngine.Render += new EventHandler(this.elricEngine_Render);
        }

        /// <summary>
        /// The handler draws every node the scene manager holds, not only the cube.
        /// </summary>
        private void elricEngine_Render(object sender, EventArgs e)
        {
            SceneManager.DrawAll();
        }
    }
}
