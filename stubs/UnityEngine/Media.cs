// Stand-in for the Unity engine's cameras, audio, animation and render textures. Nothing is drawn or
// heard: cameras project points onto a 1280 x 720 screen, and clips and animations that play are logged.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float farClipPlane { get; set; } = 1000f;

        /// <summary>The first enabled camera, on an active object, tagged MainCamera.</summary>
        public static Camera main => Engine.Live<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.activeInHierarchy && c.CompareTag("MainCamera"));

        // A plain perspective projection with a 60 degree vertical field of view; z is the depth.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var p = transform.InverseTransformPoint(position);
            float focal = Screen.height / 2f / (float)Math.Tan(Math.PI / 6);
            return new Vector3(Screen.width / 2f + p.x * focal / p.z, Screen.height / 2f + p.y * focal / p.z, p.z);
        }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
        public static float volume { get; set; } = 1f;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public static class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Write("play clip " + (clip ? clip.name : "(none)"));
    }

    public class Animation : Behaviour
    {
        public bool Play(string animation)
        {
            Engine.Write(name + " plays animation " + animation);
            return true;
        }
    }

    public class Animator : Behaviour
    {
    }

    public class Material : Object
    {
        public Material(string name) => this.name = name;
        public Color color { get; set; } = Color.white;
    }

    public class RenderTexture : Object
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            name = "RenderTexture " + width + "x" + height;
        }

        public int width { get; }
        public int height { get; }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) => new RenderTexture(width, height, depthBuffer);
        public static void ReleaseTemporary(RenderTexture temp) => Engine.DestroyNow(temp);

        // Tells the renderer the texture is read without a clear; nothing to do without a renderer.
        public void MarkRestoreExpected()
        {
        }
    }

    public static class Graphics
    {
        // Copies pixels on a real renderer; there are none here.
        public static void Blit(RenderTexture source, RenderTexture dest)
        {
        }
    }
}
