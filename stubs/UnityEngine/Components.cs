// Stand-in for the Unity engine: the built-in components that src/ uses. Not the engine's own code;
// nothing is drawn or animated, the values are only kept.
using System.Collections.Generic;

namespace UnityEngine
{
    // Orthographic: orthographicSize world units span half the screen's height.
    public class Camera : Component
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                foreach (GameObject o in Engine.objects)
                {
                    if (o.tag == "MainCamera" && o.GetComponent<Camera>() is Camera cam)
                    {
                        return cam;
                    }
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 at = transform.position;
            return new Vector3(at.x + (position.x - Screen.width / 2f) * unit, at.y + (position.y - Screen.height / 2f) * unit, at.z + position.z);
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Collider2D : Component
    {
    }

    // Overlaps are measured on x and y, in world units; scale does not change the radius.
    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class GUIText : Component
    {
        public string text = "";
    }
}
