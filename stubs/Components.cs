// Plain stand-in for the Unity engine (UnityEngine), so the game's scripts run without Unity.
// The components and assets that the scripts only drive: each keeps what it was told, so a run
// can be read back. There is no physics, rendering or sound.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    /// <summary>
    /// What a script hears of a collision: the other object and how fast the two met.
    /// </summary>
    public class Collision2D
    {
        internal Collision2D(GameObject gameObject, Vector2 relativeVelocity)
        {
            this.gameObject = gameObject;
            this.relativeVelocity = relativeVelocity;
        }

        public GameObject gameObject { get; }
        public Vector2 relativeVelocity { get; }
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic { get; set; }

        /// <summary>
        /// The sum of the forces added.
        /// </summary>
        public Vector2 totalForce { get; set; }

        public void AddForce(Vector2 force)
        {
            totalForce = totalForce + force;
        }
    }

    public class WheelJoint2D : Behaviour
    {
        public bool useMotor { get; set; }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// The triggers set, in order.
        /// </summary>
        public List<string> triggers { get; private set; } = new List<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        internal override Object Copy()
        {
            var copy = (Animator)base.Copy();
            copy.triggers = new List<string>();
            return copy;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute { get; set; }

        /// <summary>
        /// The clips played, in order, muted or not.
        /// </summary>
        public List<AudioClip> played { get; private set; } = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            played.Add(clip);
        }

        internal override Object Copy()
        {
            var copy = (AudioSource)base.Copy();
            copy.played = new List<AudioClip>();
            return copy;
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; }
    }

    public class Canvas : Behaviour
    {
    }

    public class Sprite : Object
    {
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            name = shader?.name;
        }

        public Color color { get; set; } = Color.white;
    }

    public class Renderer : Component
    {
        Material ownMaterial;

        public int sortingOrder { get; set; }

        /// <summary>
        /// This renderer's own material, made on first use.
        /// </summary>
        public Material material
        {
            get { return ownMaterial ??= new Material(Shader.Find("Sprites/Default")); }
            set { ownMaterial = value; }
        }

        internal override Object Copy()
        {
            var copy = (Renderer)base.Copy();
            copy.ownMaterial = ownMaterial == null ? null : new Material(Shader.Find(ownMaterial.name)) { color = ownMaterial.color };
            return copy;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[2];

        public Color startColor { get; set; }
        public Color endColor { get; set; }
        public float startWidth { get; set; }
        public float endWidth { get; set; }

        public void SetColors(Color start, Color end)
        {
            startColor = start;
            endColor = end;
        }

        public void SetWidth(float start, float end)
        {
            startWidth = start;
            endWidth = end;
        }

        public void SetPosition(int index, Vector3 position)
        {
            positions[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            return positions[index];
        }

        internal override Object Copy()
        {
            var copy = (LineRenderer)base.Copy();
            copy.positions = (Vector3[])positions.Clone();
            return copy;
        }
    }
}
