// Stand-in for the Unity engine: Debug, HideInInspector, the art and sound classes (they only hold what
// code sets), Camera, the colliders and the immediate-mode GUI.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    public class Texture : Object
    {
        internal int m_Width;
        internal int m_Height;

        public int width
        {
            get { return m_Width; }
        }

        public int height
        {
            get { return m_Height; }
        }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            m_Width = width;
            m_Height = height;
        }
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            // Any name gives a new Shader here. Unity's Shader.Find returns null for a shader it
            // cannot find.
            Shader shader = new Shader();
            shader.name = name;
            return shader;
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; set; }

        public Texture mainTexture { get; set; }
    }

    public class AudioClip : Object
    {
    }

    public class GUISkin : Object
    {
    }

    public class AudioSource : Behaviour
    {
        internal bool m_Playing;

        public AudioClip clip { get; set; }

        public bool playOnAwake { get; set; } = true;

        public void Play()
        {
            // Play and Pause only set this flag, and no sound is played. Unity's playOnAwake also
            // starts the clip when the component wakes, and only the unshown engine code could do
            // that here.
            m_Playing = true;
        }

        public void Pause()
        {
            m_Playing = false;
        }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
    }

    public class Camera : Behaviour
    {
    }

    // Not a Behaviour: it has its own enabled.
    public class Collider : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = Vector3.one;
    }

    // Button answers true once, in the OnGUI pass after Engine.PressGui named its text.
    public static class GUI
    {
        public static GUISkin skin { get; set; }

        public static bool Button(Rect position, string text)
        {
            return Engine.TakeGuiPress(text);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }
}
