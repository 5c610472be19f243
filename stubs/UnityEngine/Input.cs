// Stand-in for the Unity engine: input, screen, cursor and application. Not the engine's own code;
// the host says what is held with Input.Hold and where the mouse is with Input.mousePosition.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { A, D, S, W, R, Space, Escape, Mouse0, Mouse1 }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), previous = new HashSet<KeyCode>(), current = new HashSet<KeyCode>();

        // In pixels, from the bottom left of the screen.
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => current.Contains(key);
        public static bool GetKeyDown(KeyCode key) => current.Contains(key) && !previous.Contains(key);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => previous.Contains(KeyCode.Mouse0 + button) && !current.Contains(KeyCode.Mouse0 + button);

        // Stand-in only: the keys and buttons held from the next frame on; all others are up.
        public static void Hold(params KeyCode[] keys)
        {
            held.Clear();
            held.UnionWith(keys);
        }

        internal static void NextFrame()
        {
            previous.Clear();
            previous.UnionWith(current);
            current.Clear();
            current.UnionWith(held);
        }

        internal static void Reset()
        {
            Hold();
            NextFrame();
            NextFrame();
            mousePosition = default;
        }
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
        public static bool fullScreen = true;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Application
    {
        // The host reads Engine.quit and ends.
        public static void Quit() => Engine.quit = true;
    }
}
