// Stand-in for the Unity engine (not the engine itself): physics bodies and colliders, renderers,
// particles, audio and Resources, as far as the game's scripts call them. A body moves by its
// velocity and gravity; nothing collides: contacts are the host's part (SendMessage).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force }

    public class Rigidbody : Component
    {
        /// <summary>One physics step, over which a Force acts.</summary>
        const float Step = 0.02f;
        public bool isKinematic;
        public Vector3 velocity;
        public float mass = 1f;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (!isKinematic) velocity += force / mass * Step;
        }

        /// <summary>Pushes away from the position, weaker with distance, nothing beyond the radius.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
        {
            Vector3 away = transform.position - explosionPosition;
            if (away.magnitude <= explosionRadius)
                AddForce(away.normalized * explosionForce * (1f - away.magnitude / explosionRadius));
        }

        internal void Simulate(float dt)
        {
            if (isKinematic) return;
            velocity += new Vector3(0, -9.81f, 0) * dt;
            transform.position += velocity * dt;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    /// <summary>What the host hands to OnCollisionEnter: the other object.</summary>
    public class Collision
    {
        public GameObject gameObject { get; }
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();

        public Collision(GameObject other) => gameObject = other;
    }

    public class Material : Object
    {
        readonly System.Collections.Generic.Dictionary<string, Vector2> offsets = new System.Collections.Generic.Dictionary<string, Vector2>();

        public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;

        public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out Vector2 v) ? v : Vector2.zero;
    }

    public class Renderer : Component
    {
        public Material[] materials = new Material[1];
        public Material material { get => materials[0]; set => materials[0] = value; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;

        /// <summary>Plays at a point from a new object, as Unity does; a null clip fails as there.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            if (clip == null) throw new ArgumentNullException(nameof(clip));
            GameObject player = new GameObject("One shot audio");
            player.transform.position = position;
            AudioSource source = player.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
        }
    }

    public static class Resources
    {
        /// <summary>An AudioClip for a file of that name in Resources/ beside the program, else null.</summary>
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            bool found = Directory.Exists(folder) && Directory.EnumerateFiles(folder, path + ".*").Any();
            return found ? new AudioClip { name = path } : null;
        }
    }
}
