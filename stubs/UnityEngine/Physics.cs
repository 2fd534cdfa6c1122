// Stand-in for the Unity engine (namespace UnityEngine), not a rebuilt Unity: the camera and the
// physics that the game asks for. The camera looks along +z from its position with a vertical field
// of view of 60 degrees. Colliders are spheres and capsules; a ray is traced against them by their
// distance functions, and a pair of colliders that begins to overlap gets OnTriggerEnter.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        const double fieldOfView = 60;

        // The camera tagged MainCamera.
        public static Camera main => Player.scene.FirstOrDefault(g => g.tag == "MainCamera")?.GetComponent<Camera>();

        // World units per screen pixel at this depth.
        static float Scale(float depth) => depth * (float)System.Math.Tan(fieldOfView * System.Math.PI / 360) / (Screen.height / 2f);

        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            float k = Scale(point.z);
            return transform.position + new Vector3((point.x - Screen.width / 2f) * k, (point.y - Screen.height / 2f) * k, point.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            Vector3 d = point - transform.position;
            float k = Scale(d.z);
            return new Vector3(d.x / k + Screen.width / 2f, d.y / k + Screen.height / 2f, d.z);
        }

        public Ray ScreenPointToRay(Vector3 point) => new Ray(transform.position, ScreenToWorldPoint(new Vector3(point.x, point.y, 1)) - transform.position);
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction * (1 / direction.magnitude);
        }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        // The nearest collider of the scene that the ray meets within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            float nearest = maxDistance;
            foreach (Collider c in Player.Colliders())
            {
                float? distance = c.Cast(ray);
                if (distance < nearest)
                {
                    nearest = distance.Value;
                    hit.transform = c.transform;
                }
            }
            return !(hit.transform is null);
        }
    }

    public abstract class Collider : Component
    {
        // Distance from the point to the collider's surface, below 0 inside it.
        internal abstract float Distance(Vector3 point);

        internal static bool Overlap(Collider a, Collider b) => b is SphereCollider s ? a.Distance(s.transform.position) <= s.radius : a is SphereCollider && Overlap(b, a);

        // Steps along the ray by the distance to the surface until it is reached.
        internal float? Cast(Ray ray)
        {
            float t = 0;
            for (int i = 0; i < 200 && t < 1000; i++)
            {
                float d = Distance(ray.origin + ray.direction * t);
                if (d < 0.001f)
                {
                    return t;
                }
                t += d;
            }
            return null;
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;

        internal override float Distance(Vector3 point) => (point - transform.position).magnitude - radius;
    }

    // Along the object's up axis, centred on its position; height counts the rounded ends.
    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
        public float height = 2;

        internal override float Distance(Vector3 point)
        {
            Vector3 axis = transform.rotation * new Vector3(0, height / 2 - radius, 0);
            Vector3 start = transform.position - axis;
            float t = System.Math.Clamp(Vector3.Dot(point - start, axis) / (2 * Vector3.Dot(axis, axis)), 0, 1);
            return (point - (start + axis * (2 * t))).magnitude - radius;
        }
    }
}
