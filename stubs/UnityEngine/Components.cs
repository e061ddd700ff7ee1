// Stand-in for UnityEngine's rendering, animation, audio and application surface: plain, each
// remembers what it was told so that the host can see it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Material : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Color color = Color.white;
        public Material material;
    }

    public class Animator : Behaviour
    {
        /// <summary>The states played and triggers set, in order.</summary>
        public readonly List<string> told = new List<string>();

        public void Play(string stateName) => told.Add(stateName);

        public void SetTrigger(string name) => told.Add(name);
    }

    public class AudioSource : Behaviour
    {
        public float time;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            time = 0;
            isPlaying = true;
            Engine.playing.Add(this);
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class Canvas : Behaviour
    {
        public bool overrideSorting;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer,
    }

    public static class Application
    {
        /// <summary>Android, as on the phones the game ships to; a test may set another.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        /// <summary>The last address OpenURL was asked to open.</summary>
        public static string openedURL { get; private set; }

        public static void OpenURL(string url) => openedURL = url;
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
