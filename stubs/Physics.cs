// Stand-in for Unity's 2D physics: bodies move by velocity or MovePosition, axis-aligned boxes
// raise trigger enter and exit messages, circles find boxes. Nothing blocks or bounces.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        Vector2? moveTo;

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        public void MovePosition(Vector2 position)
        {
            moveTo = position;
        }

        internal void Step()
        {
            // Only the set velocity or MovePosition moves a body here, with no gravity or drag.
            // Unity's dynamic Rigidbody2D falls under gravity unless its gravity scale or the
            // project's gravity is zero.
            position = moveTo ?? position + velocity * Time.fixedDeltaTime;
            moveTo = null;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        internal Vector2 center => (Vector2)transform.position + offset;
    }

    public struct LayerMask
    {
        // The project's layer names by index, set by the start.
        public static string[] names = { "Default" };
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };

        public static int NameToLayer(string layerName)
        {
            return Array.IndexOf(names, layerName);
        }
    }

    public static class Physics2D
    {
        internal static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
        {
            return Boxes().Where(c => (layerMask >> c.gameObject.layer & 1) != 0 && Near(c, point) <= radius).ToArray();
        }

        static BoxCollider2D[] Boxes()
        {
            return Object.FindObjectsOfType<BoxCollider2D>().Where(c => c.enabled).OrderBy(c => c.id).ToArray();
        }

        // Distance from a point to the nearest point of a box.
        static float Near(BoxCollider2D c, Vector2 p)
        {
            var dx = Math.Max(Math.Abs(p.x - c.center.x) - c.size.x / 2, 0);
            var dy = Math.Max(Math.Abs(p.y - c.center.y) - c.size.y / 2, 0);
            return new Vector2(dx, dy).magnitude;
        }

        static bool Touch(BoxCollider2D a, BoxCollider2D b)
        {
            return a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger)
                && (a.GetComponent<Rigidbody2D>() || b.GetComponent<Rigidbody2D>())
                && Math.Abs(a.center.x - b.center.x) < (a.size.x + b.size.x) / 2
                && Math.Abs(a.center.y - b.center.y) < (a.size.y + b.size.y) / 2;
        }

        internal static void Step()
        {
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                body.Step();
            }
            var boxes = Boxes();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Length; i++)
            {
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    if (Touch(boxes[i], boxes[j]))
                    {
                        now.Add((boxes[i], boxes[j]));
                    }
                }
            }
            // No OnTriggerStay2D is sent while a pair keeps touching, unlike Unity, which sends it
            // every physics step.
            foreach (var (a, b) in now.Except(contacts))
            {
                Engine.Send(a.gameObject, "OnTriggerEnter2D", b);
                Engine.Send(b.gameObject, "OnTriggerEnter2D", a);
            }
            foreach (var (a, b) in contacts.Except(now))
            {
                Engine.Send(a.gameObject, "OnTriggerExit2D", b);
                Engine.Send(b.gameObject, "OnTriggerExit2D", a);
            }
            contacts = now;
        }
    }
}
