using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes: load, hold keys, aim, run frames, look things up.
/// </summary>
static class Play
{
    static Play()
    {
        Scenes.Register();
    }

    public static void Scene(string name)
    {
        Engine.Reset();
        Random.InitState(7);
        Engine.Load(name);
    }

    // "Scene1" without its spawner, so that only what a test makes is in the arena.
    public static Player Arena()
    {
        Scene("Scene1");
        Object.Destroy(GameObject.Find("Spawnmanager"));
        return Get<Player>("Player");
    }

    public static void Run(int frames, params KeyCode[] keys)
    {
        Input.Hold(keys);
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    // Puts the mouse over a world point, as the camera stands now.
    public static void Aim(float x, float y)
    {
        Camera cam = Camera.main;
        float unit = 2 * cam.orthographicSize / Screen.height;
        Vector3 at = cam.transform.position;
        Input.mousePosition = new Vector3(Screen.width / 2f + (x - at.x) / unit, Screen.height / 2f + (y - at.y) / unit, 0);
    }

    public static T Spawn<T>(GameObject prefab, float x, float y) => Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity).GetComponent<T>();
    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    public static string Text(string name) => Get<GUIText>(name).text;
    public static int Count(string name) => Engine.Objects.Count(o => o.name == name);
    public static int Enemies() => Engine.Objects.Count(o => o.tag.StartsWith("Enemy"));
}
