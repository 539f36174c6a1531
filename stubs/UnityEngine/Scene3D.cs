// Part of the stand-in for the Unity engine: camera (a plain pinhole projection), rays against
// box colliders, renderers and materials. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        /// <summary>The first active camera whose object is tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                // Here only the object's activeInHierarchy is checked. Unity's Camera.main also
                // needs the Camera component itself to be enabled.
                foreach (GameObject g in EngineHost.AllSceneObjects())
                    if (g.tag == "MainCamera" && g.activeInHierarchy)
                    {
                        Camera c = g.GetComponent<Camera>();
                        if (c != null) return c;
                    }
                return null;
            }
        }

        float Tan { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f); } }

        public Ray ScreenPointToRay(Vector3 pos)
        {
            float half = Screen.height / 2f;
            float x = (pos.x - Screen.width / 2f) / half * Tan;
            float y = (pos.y - half) / half * Tan;
            // The ray starts at the camera position here, while Unity starts it on the near clip
            // plane.
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float half = Screen.height / 2f;
            if (Math.Abs(local.z) < 1e-6f) return new Vector3(Screen.width / 2f, half, 0f);
            return new Vector3(Screen.width / 2f + local.x / local.z / Tan * half, half + local.y / local.z / Tan * half, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 pos)
        {
            Ray ray = ScreenPointToRay(pos);
            return transform.position + ray.direction / Vector3.Dot(ray.direction, transform.forward) * pos.z;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;

        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }

        /// <summary>Nearest hit against the boxes of the active colliders.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            float best = maxDistance;
            bool found = false;
            foreach (GameObject g in EngineHost.AllSceneObjects())
            {
                if (!g.activeInHierarchy) continue;
                // Only BoxCollider components are tested here, whereas Unity's raycast covers
                // every collider type.
                foreach (BoxCollider b in g.GetComponents<BoxCollider>())
                {
                    if (!b.enabled) continue;
                    Transform t = b.transform;
                    Vector3 o = t.InverseTransformPoint(ray.origin);
                    Vector3 d = t.InverseTransformPoint(ray.origin + ray.direction) - o;
                    float tmin, tmax;
                    if (!Slab(o - b.center, d, b.size / 2f, out tmin, out tmax) || tmax < 0f) continue;
                    // A ray that starts inside a box reports the box's exit point here, while
                    // Unity reports no hit for a collider the ray starts inside.
                    float local = tmin >= 0f ? tmin : tmax;
                    Vector3 world = t.TransformPoint(o + d * local);
                    float dist = (world - ray.origin).magnitude;
                    if (dist < best)
                    {
                        best = dist;
                        found = true;
                        hit.collider = b;
                        hit.point = world;
                        hit.distance = dist;
                    }
                }
            }
            return found;
        }

        static bool Slab(Vector3 o, Vector3 d, Vector3 h, out float tmin, out float tmax)
        {
            tmin = float.NegativeInfinity;
            tmax = float.PositiveInfinity;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, hs = { Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z) };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-9f)
                {
                    if (os[i] < -hs[i] || os[i] > hs[i]) return false;
                    continue;
                }
                float a = (-hs[i] - os[i]) / ds[i], c = (hs[i] - os[i]) / ds[i];
                tmin = Math.Max(tmin, Math.Min(a, c));
                tmax = Math.Min(tmax, Math.Max(a, c));
            }
            return tmin <= tmax;
        }
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer { }
}
