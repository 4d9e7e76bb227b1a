// A plain stand-in for the Unity engine's physics, not the engine: every collider is an axis-aligned
// box (its position plus or minus size/2), and nothing integrates a Rigidbody.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = Vector3.one;
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();

        internal float top => transform.position.y + size.y / 2;
        internal float bottom => transform.position.y - size.y / 2;
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public bool isKinematic;
        public Vector3 velocity;
    }

    public class ControllerColliderHit
    {
        public Vector3 normal;
        public GameObject gameObject;
        public Collider collider;
        public Vector3 moveDirection;
    }

    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        /// <summary>
        /// Moves its object; a fall stops on the top of a solid box, and each solid box touched is
        /// reported to OnControllerColliderHit.
        /// </summary>
        public void Move(Vector3 motion)
        {
            float bottomBefore = bottom;
            transform.position += motion;
            isGrounded = false;
            // Unlike Unity's CharacterController, a sideways overlap is reported but not pushed
            // out, so the controller can end inside a box; only a fall onto a top is stopped.
            foreach (var other in Physics.Live().Where(c => c != this && !c.isTrigger && Physics.Overlap(this, c, 1e-4f)).ToList())
            {
                Vector3 normal = Vector3.up;
                if (bottomBefore >= other.top - 1e-4f)
                {
                    transform.position = new Vector3(transform.position.x, other.top + size.y / 2, transform.position.z);
                    isGrounded = true;
                }
                else
                {
                    Vector3 d = transform.position - other.transform.position;
                    float depthX = (size.x + other.size.x) / 2 - Math.Abs(d.x), depthZ = (size.z + other.size.z) / 2 - Math.Abs(d.z);
                    normal = depthX < depthZ ? new Vector3(Math.Sign(d.x), 0, 0) : new Vector3(0, 0, Math.Sign(d.z));
                }
                gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit
                {
                    normal = normal, gameObject = other.gameObject, collider = other, moveDirection = motion.normalized
                });
            }
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static IEnumerable<Collider> Live() =>
            Host.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider>());

        internal static bool Overlap(Collider a, Collider b, float slack)
        {
            Vector3 d = a.transform.position - b.transform.position;
            return Math.Abs(d.x) < (a.size.x + b.size.x) / 2 + slack && Math.Abs(d.y) < (a.size.y + b.size.y) / 2 + slack
                && Math.Abs(d.z) < (a.size.z + b.size.z) / 2 + slack;
        }

        /// <summary>Only straight down: the top of the highest solid box below the point.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
        {
            // Triggers are always skipped and direction is ignored, while Unity's raycasts hit
            // triggers by default.
            var tops = Live().Where(c => !c.isTrigger && c.top <= origin.y
                && Math.Abs(origin.x - c.transform.position.x) <= c.size.x / 2 && Math.Abs(origin.z - c.transform.position.z) <= c.size.z / 2)
                .Select(c => c.top).ToList();
            hit = new RaycastHit { point = new Vector3(origin.x, tops.Count > 0 ? tops.Max() : 0, origin.z) };
            return tops.Count > 0;
        }

        /// <summary>Sends OnTriggerEnter, OnTriggerStay and OnTriggerExit to both objects of each trigger pair.</summary>
        internal static void Step()
        {
            var colliders = Live().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Any overlapping pair with a trigger gets messages, while Unity sends them
                    // only when one of the pair has a Rigidbody or CharacterController.
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && Overlap(a, b, 0))
                    {
                        now.Add((a, b));
                        Send(touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter", a, b);
                    }
                }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p) && colliders.Contains(p.Item1) && colliders.Contains(p.Item2)))
                Send("OnTriggerExit", a, b);
            touching = now;
        }

        static void Send(string message, Collider a, Collider b)
        {
            a.gameObject.SendMessage(message, b);
            b.gameObject.SendMessage(message, a);
        }
    }
}
