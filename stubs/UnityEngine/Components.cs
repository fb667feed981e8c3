// Stand-in for the Unity engine: the built-in components, physics queries, time, input,
// PlayerPrefs, Debug and Resources that the scripts in src/ use. Plain, but computed for real.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component
    {
        /// <summary>
        /// There is no parent here: position, rotation and scale are world values, with no
        /// hierarchy or localPosition as in Unity.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 forward => rotation * Vector3.forward;

        public void LookAt(Transform target)
        {
            if (target != null) LookAt(target.position);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.magnitude > 1e-5f) rotation = Quaternion.LookRotation(d);
        }

        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
    }

    /// <summary>An axis-aligned box: center and size, both scaled by the object's localScale.</summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = Vector3.one;

        /// <summary>
        /// The box ignores the transform's rotation, unlike Unity's BoxCollider, which turns with
        /// its object.
        /// </summary>
        internal Vector3 Min => Center - Extents;
        internal Vector3 Max => Center + Extents;
        Vector3 Center => transform.position + Scaled(center);
        Vector3 Extents => Scaled(size) / 2;
        Vector3 Scaled(Vector3 v) => new Vector3(v.x * transform.localScale.x, v.y * transform.localScale.y, v.z * transform.localScale.z);
    }

    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        /// <summary>
        /// The controller passes through every collider and stops only at the plane y = 0, which
        /// also sets isGrounded. Unity's controller collides with the scene and slides along it.
        /// </summary>
        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            isGrounded = p.y <= 0;
            if (isGrounded) p.y = 0;
            transform.position = p;
        }
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        /// <summary>
        /// AddForce changes this velocity at once, while Unity applies forces at the next physics
        /// step.
        /// </summary>
        public Vector3 velocity;

        /// <summary>Mass 1 and a 0.02 s physics step, as Unity's defaults.</summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
            velocity += mode == ForceMode.Force || mode == ForceMode.Acceleration ? force * 0.02f : force;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo);

        /// <summary>The nearest collider box the ray enters; boxes holding the origin are not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float best = maxDistance;
            foreach (var c in Engine.Live<Collider>().Where(c => c.enabled))
            {
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
                float[] min = { c.Min.x, c.Min.y, c.Min.z }, max = { c.Max.x, c.Max.y, c.Max.z };
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    if (Math.Abs(dir[i]) < 1e-8f) { miss = o[i] < min[i] || o[i] > max[i]; continue; }
                    float t1 = (min[i] - o[i]) / dir[i], t2 = (max[i] - o[i]) / dir[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (miss || near > far || near < 0 || near > best) continue;
                best = near;
                hitInfo = new RaycastHit { point = origin + d * near, collider = c, distance = near };
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                var o = Engine.objects.Find(g => g.activeSelf && g.tag == "MainCamera" && g.GetComponent<Camera>() != null);
                return o == null ? null : o.GetComponent<Camera>();
            }
        }

        /// <summary>A 1920 x 1080 screen seen with a 60 degree vertical field of view.</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float tan = (float)Math.Tan(Math.PI / 6);
            // The ray starts at the camera's own position, whereas Unity starts it on the near
            // clip plane. The real screen size and field of view are not read.
            var local = new Vector3((pos.x / 1920 * 2 - 1) * tan * 1920 / 1080, (pos.y / 1080 * 2 - 1) * tan, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        /// <summary>
        /// Any name is stored and read back here, while Unity knows only the parameters defined in
        /// the controller and warns on others.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>Host side, not Unity API: the clip that PlayOneShot played last.</summary>
        public AudioClip lastPlayed { get; private set; }
        public void PlayOneShot(AudioClip clip) => lastPlayed = clip;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Nothing is emitted, and isPlaying stays true until Stop. In Unity a non-looping system
        /// stops by itself when its duration ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public class Sprite : Object { }
    public class Mesh : Object { }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float time => (float)Engine.time;
    }

    public enum KeyCode { None, Space }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        static bool mouseDown;
        public static Vector3 mousePosition { get; private set; }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        /// <summary>
        /// Only button 0 can ever report a click.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

        /// <summary>Host side: the key goes down now and stays held until Release.</summary>
        public static void Hold(KeyCode key)
        {
            if (held.Add(key)) down.Add(key);
        }

        public static void Release(KeyCode key) => held.Remove(key);

        /// <summary>Host side: a left click at that screen point during the next frame.</summary>
        public static void Click(Vector3 screenPoint)
        {
            mousePosition = screenPoint;
            mouseDown = true;
        }

        internal static void EndFrame()
        {
            down.Clear();
            mouseDown = false;
        }

        internal static void Reset()
        {
            EndFrame();
            held.Clear();
            mousePosition = Vector3.zero;
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static string GetString(string key) => strings.TryGetValue(key, out string v) ? v : "";
        public static void SetString(string key, string value) => strings[key] = value;
        public static void DeleteAll()
        {
            ints.Clear();
            strings.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Finds the files in the Resources folder beside the built game; each loads as a blank asset.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path) => Load(path, typeof(GameObject));

        static Object Load(string path, Type type)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
            // Only a file directly inside Resources whose name without extension equals path
            // matches, so a path into a subfolder finds nothing, unlike Unity.
            if (!Directory.Exists(dir) || !Directory.EnumerateFiles(dir).Any(f => Path.GetFileNameWithoutExtension(f) == path))
                return null;
            // Each load makes a new prefab object, where Unity returns the same asset every time.
            if (type == typeof(GameObject)) return Engine.Prefab(path);
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = path;
            return asset;
        }
    }

    public class AsyncOperation
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        internal int scene;
    }
}
