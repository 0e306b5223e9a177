// Stand-in for Unity's scene manager and social API. The scene manager builds the scenes that the
// player registers, at the end of the frame, as the engine loads a scene; the social API's local
// user is never signed in.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        /// <summary>Not part of Unity's API: the player registers how a scene is built.</summary>
        public static void Register(string name, Action build) => scenes[name] = build;

        /// <summary>The scene replaces the current one at the end of this frame.</summary>
        public static void LoadSceneAsync(string sceneName)
        {
            if (!scenes.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            Engine.pendingScene = sceneName;
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static SocialPlatforms.ILocalUser localUser { get; } = new LocalUser();

        sealed class LocalUser : SocialPlatforms.ILocalUser
        {
            /// <summary>Nobody can sign in here: the answer is always false.</summary>
            public void Authenticate(Action<bool> callback) => callback(false);
        }
    }
}
