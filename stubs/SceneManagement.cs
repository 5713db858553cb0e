// A plain stand-in for the Unity engine's scene loading. The scene files are not written: the
// host fills the table with code that builds each scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        /// <summary>Destroys the current scene's objects, then builds the named scene.</summary>
        public static void LoadScene(string sceneName)
        {
            Action build = scenes[sceneName];
            foreach (GameObject go in GameObject.all.Where(g => g.transform.parent == null).ToList()) Object.Destroy(go);
            build();
        }
    }
}
