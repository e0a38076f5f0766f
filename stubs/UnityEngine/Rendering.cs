// Stand-in for Unity's audio, animation, particle and rendering components (Animator,
// AudioSource/AudioClip, ParticleSystem and its modules, Gradient, Renderer family, MeshFilter,
// Mesh, Material, CanvasGroup, ScriptableObject) and the inspector attributes. They keep
// state that the game and the host can read; nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public readonly float height;

        public SpaceAttribute()
        {
            height = 8f;
        }
    }

    public class ScriptableObject : Object
    {
    }

    /// <summary>Keeps parameters, triggers set and the last state played.</summary>
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        private readonly HashSet<string> triggers = new HashSet<string>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool v) && v;
        }

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public void Play(string stateName)
        {
            lastStatePlayed = stateName;
        }

        /// <summary>Host: whether the trigger is set (not consumed: there is no state machine).</summary>
        public bool GetTrigger(string name)
        {
            return triggers.Contains(name);
        }

        /// <summary>Host: the last state given to Play, or null.</summary>
        public string lastStatePlayed { get; private set; }
    }

    public class AudioClip : Object
    {
        /// <summary>Host: a clip of that name lasting length seconds.</summary>
        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }

        public AudioClip() : this("AudioClip", 1f)
        {
        }

        public float length { get; set; }
    }

    /// <summary>isPlaying stays true until the clip's length has passed in game time.</summary>
    public class AudioSource : Behaviour
    {
        [SerializeField] private AudioClip sourceClip;
        [SerializeField] private float sourcePitch = 1f;
        [SerializeField] private bool sourceLoop;
        private bool playing;
        private float playStart;
        private float oneShotEnd = float.NegativeInfinity;

        public AudioClip clip
        {
            get { return sourceClip; }
            set { sourceClip = value; }
        }

        public float pitch
        {
            get { return sourcePitch; }
            set { sourcePitch = value; }
        }

        public bool isPlaying
        {
            get
            {
                if (!isActiveAndEnabled)
                {
                    return false;
                }
                // Pitch is not applied, so a clip counts as playing for its length at any pitch,
                // unlike Unity, where a higher pitch plays the clip faster and ends it sooner.
                bool main = playing && sourceClip != null && (sourceLoop || Time.time < playStart + sourceClip.length);
                return main || Time.time < oneShotEnd;
            }
        }

        /// <summary>Host: the clips given to PlayOneShot, in order.</summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public void Play()
        {
            if (!isActiveAndEnabled || sourceClip == null)
            {
                return;
            }
            playing = true;
            playStart = Time.time;
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (!isActiveAndEnabled || clip == null)
            {
                return;
            }
            oneShots.Add(clip);
            oneShotEnd = Math.Max(oneShotEnd, Time.time + clip.length);
        }

        public void Stop()
        {
            playing = false;
            oneShotEnd = float.NegativeInfinity;
        }
    }

    [Serializable]
    public struct GradientColorKey
    {
        public Color color;
        public float time;

        public GradientColorKey(Color col, float time)
        {
            color = col;
            this.time = time;
        }
    }

    [Serializable]
    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;

        public GradientAlphaKey(float alpha, float time)
        {
            this.alpha = alpha;
            this.time = time;
        }
    }

    [Serializable]
    public class Gradient
    {
        public GradientColorKey[] colorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        public GradientAlphaKey[] alphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
        {
            this.colorKeys = (GradientColorKey[])colorKeys.Clone();
            this.alphaKeys = (GradientAlphaKey[])alphaKeys.Clone();
        }
    }

    /// <summary>
    /// Plays and stops; isPlaying stays true while looping, or until duration plus the start
    /// lifetime has passed. It does not start on its own (no play-on-awake).
    /// </summary>
    public class ParticleSystem : Component
    {
        [SerializeField] private float mainDuration = 5f;
        [SerializeField] private bool mainLoop = true;
        [SerializeField] private float mainStartLifetime = 5f;
        [SerializeField] private Gradient colorGradient;
        private bool playing;
        private float playStart;

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        public ColorOverLifetimeModule colorOverLifetime
        {
            get { return new ColorOverLifetimeModule(this); }
        }

        public bool isPlaying
        {
            get
            {
                if (!playing || !gameObject.activeInHierarchy)
                {
                    return false;
                }
                return mainLoop || Time.time < playStart + mainDuration + mainStartLifetime;
            }
        }

        public void Play()
        {
            Play(true);
        }

        public void Play(bool withChildren)
        {
            if (!isPlaying)
            {
                playing = true;
                playStart = Time.time;
            }
            if (withChildren)
            {
                foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>())
                {
                    if (child != this)
                    {
                        child.Play(false);
                    }
                }
            }
        }

        public void Stop()
        {
            Stop(true);
        }

        internal void Stop(bool withChildren)
        {
            playing = false;
            if (withChildren)
            {
                foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>(true))
                {
                    if (child != this)
                    {
                        child.Stop(false);
                    }
                }
            }
        }

        /// <summary>A handle: its setters write through to the particle system.</summary>
        public struct MainModule
        {
            private readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            public float duration
            {
                get { return system.mainDuration; }
                set { system.mainDuration = value; }
            }

            public bool loop
            {
                get { return system.mainLoop; }
                set { system.mainLoop = value; }
            }
        }

        /// <summary>A handle: its setters write through to the particle system.</summary>
        public struct ColorOverLifetimeModule
        {
            private readonly ParticleSystem system;

            internal ColorOverLifetimeModule(ParticleSystem system)
            {
                this.system = system;
            }

            public MinMaxGradient color
            {
                get { return new MinMaxGradient(system.colorGradient); }
                set { system.colorGradient = value.gradient; }
            }
        }

        public struct MinMaxGradient
        {
            public MinMaxGradient(Gradient gradient)
            {
                this.gradient = gradient;
            }

            internal Gradient gradient { get; set; }

            public static implicit operator MinMaxGradient(Gradient gradient) => new MinMaxGradient(gradient);
        }
    }

    public class Material : Object
    {
        /// <summary>Host: a material of that name.</summary>
        public Material(string name)
        {
            this.name = name;
        }

        public Material(Material source)
        {
            // Only the name is copied, unlike Unity's copy constructor, which also copies the
            // shader and the property values that this stub does not have.
            name = source.name;
        }

        private Material()
        {
        }
    }

    public class Mesh : Object
    {
        public Mesh()
        {
        }
    }

    /// <summary>material gives this renderer its own copy of the shared material, as Unity does.</summary>
    public class Renderer : Component
    {
        [SerializeField] private bool rendererEnabled = true;
        [SerializeField] private Material shared;
        private Material instance;

        public bool enabled
        {
            get { return rendererEnabled; }
            set { rendererEnabled = value; }
        }

        public Material material
        {
            get
            {
                if (instance == null)
                {
                    instance = shared != null ? new Material(shared) { name = shared.name + " (Instance)" } : new Material("Default-Material (Instance)");
                    shared = instance;
                }
                return instance;
            }
            set
            {
                shared = value;
                instance = value;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        [SerializeField] private Mesh meshValue;

        public Mesh mesh
        {
            // The stored mesh is returned as is, unlike Unity, where reading mesh gives this
            // filter its own copy of the shared mesh.
            get { return meshValue; }
            set { meshValue = value; }
        }
    }

    /// <summary>
    /// Empty in this stub, without Unity's alpha, interactable and blocksRaycasts properties, so
    /// nothing can be set or read on it.
    /// </summary>
    public class CanvasGroup : Behaviour
    {
    }
}
