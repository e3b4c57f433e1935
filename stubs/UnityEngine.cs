// Stand-in for the Unity engine: only the members that the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class SerializeField : Attribute { }
    public class MonoBehaviour { }
    public record struct Vector2(float x, float y);
    public class Transform { public Vector2 position; }
    public class Rigidbody2D { public Vector2 velocity; }

    // Colliders on the mask's layers, each a point.
    public class LayerMask : List<Transform> { }

    public static class Physics2D
    {
        public static bool OverlapCircle(Vector2 point, float radius, LayerMask layerMask) =>
            layerMask.Exists(t => float.Hypot(t.position.x - point.x, t.position.y - point.y) <= radius);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Environment.Exit(0);
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex);

    public static class SceneManager
    {
        // Build indices loaded; the game opens the menu first.
        public static List<int> loaded = new() { 0 };
        public static Scene GetActiveScene() => new(loaded[^1]);
        /// <summary>
        /// Active at once here; Unity switches scenes only at the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => loaded.Add(sceneBuildIndex);
    }
}
