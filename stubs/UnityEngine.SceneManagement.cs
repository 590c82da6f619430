// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): a scene is a name; loading one
// clears the objects and coroutines, prints "scene: NAME" and raises sceneLoaded, where the example
// builds the scene's objects. A load asked for during a frame happens at the frame's end.
using System;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            if (Engine.inFrame) Engine.pendingScene = sceneName;
            else Load(sceneName);
        }

        internal static void Load(string sceneName)
        {
            Engine.objects.Clear();
            Engine.coroutines.Clear();
            active = new Scene { name = sceneName };
            Console.WriteLine("scene: " + sceneName);
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
