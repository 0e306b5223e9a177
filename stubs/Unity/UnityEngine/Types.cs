// Stand-in for Unity's value types, plain components, assets and static services that the game's
// scripts call: Vector3, Color, Mathf, Sprite, SpriteRenderer, AudioSource, Animation, Resources,
// Application, Input and Debug.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0, 1);
        public static Color black => new Color(0, 0, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
        public static Color clear => new Color(0, 0, 0, 0);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    /// <summary>The art is missing: a sprite is a blank placeholder that has only its name.</summary>
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    /// <summary>No sound here: Play does nothing.</summary>
    public class AudioSource : Behaviour
    {
        public void Play()
        {
        }
    }

    /// <summary>No animation here: Play does nothing.</summary>
    public class Animation : Behaviour
    {
        public void Play()
        {
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

        /// <summary>A blank placeholder sprite with that name, the same one for every load.</summary>
        public static T Load<T>(string path) where T : Sprite
        {
            if (!sprites.TryGetValue(path, out Sprite s)) sprites[path] = s = new Sprite { name = path };
            return (T)s;
        }
    }

    public enum SystemLanguage
    {
        Belarusian = 3,
        English = 10,
        Russian = 30,
        Ukrainian = 37,
    }

    public static class Application
    {
        /// <summary>Follows the LANG environment variable: ru, be and uk, else English.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                if (lang.StartsWith("ru")) return SystemLanguage.Russian;
                if (lang.StartsWith("be")) return SystemLanguage.Belarusian;
                if (lang.StartsWith("uk")) return SystemLanguage.Ukrainian;
                return SystemLanguage.English;
            }
        }
    }

    public enum KeyCode
    {
        Escape = 27,
    }

    public static class Input
    {
        internal static KeyCode? keyUp;

        /// <summary>Where the pointer is, in pixels; the player moves it.</summary>
        public static Vector3 mousePosition { get; internal set; }

        /// <summary>True during the one frame after the key was released.</summary>
        public static bool GetKeyUp(KeyCode key) => keyUp == key;
    }

    /// <summary>The log goes to standard error, apart from what the player shows.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
    }
}
