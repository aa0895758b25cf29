// Stand-in for the Unity engine's components and assets (UnityEngine): simple physics, sound that
// prints what it plays, lights, an orthographic camera, animation, particles and line renderers.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public enum ForceMode
    {
        VelocityChange
    }

    /// <summary>Each physics step moves the body by its velocity and drag slows it; no gravity, no collisions.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float drag;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += force;
        }

        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            angularVelocity += torque;
        }

        internal override void Step()
        {
            transform.position += velocity * Time.deltaTime;
            velocity = velocity * Math.Max(0, 1 - drag * Time.deltaTime);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("{0} plays sound {1}", gameObject.name, clip ? clip.name : "(none)");
        }

        public void Play()
        {
            PlayOneShot(clip);
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>The camera on the active object tagged MainCamera.</summary>
        public static Camera main
        {
            get { return GameObject.scene.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        /// <summary>Orthographic: the screen's height spans twice orthographicSize; z is the depth from the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var unit = 2 * orthographicSize / Screen.height;
            return transform.position + new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
        }
    }

    public class Animator : Behaviour
    {
    }

    public class AnimationClip : Object
    {
        public float length = 1;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        private float end;

        public bool isPlaying { get { return Time.time < end; } }

        public void Play()
        {
            end = Time.time + clip.length;
        }
    }

    /// <summary>Emits emissionRate particles a second while playing; they live until cleared.</summary>
    public class ParticleSystem : Component
    {
        public float emissionRate = 10;
        private float particles;
        private bool playing;

        public int particleCount { get { return (int)particles; } }

        public void Clear()
        {
            particles = 0;
        }

        public void Play()
        {
            playing = true;
        }

        internal override void Step()
        {
            if (playing)
            {
                particles += emissionRate * Time.deltaTime;
            }
        }
    }

    public class Material : Object
    {
        public Vector2 mainTextureScale = new Vector2(1, 1);
    }

    public class LineRenderer : Component
    {
        public Material material = new Material();
        public bool useWorldSpace = true;
        public Vector3[] positions = new Vector3[2];

        public void SetVertexCount(int count)
        {
            Array.Resize(ref positions, count);
        }

        public void SetPosition(int index, Vector3 position)
        {
            positions[index] = position;
        }
    }

    public class Texture : Object
    {
    }

    public class GUISkin : Object
    {
    }
}
