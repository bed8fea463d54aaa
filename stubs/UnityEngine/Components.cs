// Stand-in for the engine's built-in components and assets: they hold their state and nothing
// else (no physics, rendering, sound or animation is computed).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Animator : Behaviour { }

    public class Animation : Behaviour
    {
        string playing;

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }

        /// <summary>
        /// Stays true for the last name played, unlike Unity, where it turns false when the
        /// animation ends.
        /// </summary>
        public bool IsPlaying(string animation) => playing == animation;
    }

    public class Camera : Behaviour
    {
        public float farClipPlane = 1000;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;

        /// <summary>
        /// Empty here; Unity plays the clip at that point.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
        public static float volume = 1;
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetColor(string property, Color color) { colors[property] = color; }
        public Color GetColor(string property) => colors.TryGetValue(property, out Color c) ? c : default;
    }

    public class Renderer : Component
    {
        public Material material = new Material { name = "Material" };
    }

    public static class DynamicGI
    {
        public static void SetEmissive(Renderer renderer, Color color) { }
    }
}
