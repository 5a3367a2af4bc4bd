// Stand-in for the game engine (UnityEngine): the built-in components that the game's scripts
// use. Nothing is drawn or played: each keeps the state that the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A box at the object's position, as large as its localScale, for Physics.Raycast.
    /// </summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        /// <summary>
        /// Where a ray from outside the box first meets it; a ray that starts inside never does.
        /// </summary>
        internal bool Cast(Vector3 origin, Vector3 direction, out float distance)
        {
            Vector3 centre = transform.position, size = transform.localScale;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                float from = origin[axis], step = direction[axis];
                float low = centre[axis] - Mathf.Abs(size[axis]) / 2, high = centre[axis] + Mathf.Abs(size[axis]) / 2;
                if (step == 0)
                {
                    if (from < low || from > high)
                        far = float.NegativeInfinity;
                    continue;
                }
                float a = (low - from) / step, b = (high - from) / step;
                near = System.Math.Max(near, System.Math.Min(a, b));
                far = System.Math.Min(far, System.Math.Max(a, b));
            }
            distance = near;
            return near >= 0 && near <= far;
        }
    }

    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        public Vector3 velocity { get; private set; }

        /// <summary>
        /// Moves by the motion and stops on top of a collider that lies below the path.
        /// </summary>
        public void Move(Vector3 motion)
        {
            Vector3 start = transform.position;
            Vector3 end = start + motion;
            float foot = Mathf.Abs(transform.localScale.y) / 2;
            isGrounded = false;
            // Only a collider under the path is looked for, so walls and ceilings never stop the
            // motion here, while Unity's CharacterController collides on every side; this Move
            // also returns nothing, where Unity's returns CollisionFlags.
            if (motion.y <= 0 && Physics.Raycast(new Vector3(end.x, start.y, end.z), Vector3.down, out RaycastHit hit, foot - motion.y + 0.01f))
            {
                end.y = start.y - hit.distance + foot;
                isGrounded = true;
            }
            transform.position = end;
            velocity = Time.deltaTime > 0 ? (end - start) / Time.deltaTime : Vector3.zero;
        }
    }

    public class ControllerColliderHit
    {
        public ControllerColliderHit(Collider collider)
        {
            this.collider = collider;
        }

        public Collider collider { get; }
    }

    /// <summary>
    /// A body that the host loop moves by its velocity, with gravity, unless it is kinematic.
    /// </summary>
    public class Rigidbody : Component
    {
        const float FixedStep = 0.02f;
        Vector3 spin;

        public Vector3 velocity { get; set; }

        public float mass { get; set; } = 1;

        public bool isKinematic { get; set; }

        public void AddForce(Vector3 force) => velocity += force * (FixedStep / mass);

        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));

        public void AddRelativeTorque(Vector3 torque) => spin += torque * (FixedStep / mass);

        internal void Move(float deltaTime)
        {
            if (isKinematic)
                return;
            velocity += Physics.gravity * deltaTime;
            transform.position += velocity * deltaTime;
            transform.Rotate(spin * (deltaTime * 57.29578f));
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        /// <summary>
        /// Width and height are ignored and not kept, unlike Unity, which makes a texture of that
        /// size.
        /// </summary>
        public Texture2D(int width, int height)
        {
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Texture mainTexture { get; set; }

        public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;

        public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out Vector2 offset) ? offset : Vector2.zero;

        internal Material Copy() => new Material { mainTexture = mainTexture };
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        public Material material { get; private set; } = new Material();

        internal override Component Copy()
        {
            var copy = (Renderer)base.Copy();
            copy.material = material.Copy();
            return copy;
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    public class GUIElement : Behaviour
    {
    }

    public class GUIText : GUIElement
    {
        public string text { get; set; }

        public Color color { get; set; } = new Color(1, 1, 1, 1);

        public Vector2 pixelOffset { get; set; }

        public int fontSize { get; set; }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture { get; set; }

        public Color color { get; set; } = new Color(1, 1, 1, 1);

        public Rect pixelInset { get; set; }

        /// <summary>
        /// True where the screen point lies on the inset placed at the object's screen position
        /// (x and y from 0 to 1).
        /// </summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Rect inset = pixelInset;
            inset.x += transform.position.x * Screen.width;
            inset.y += transform.position.y * Screen.height;
            return inset.Contains(screenPosition);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public float pitch { get; set; } = 1;

        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop, since nothing here ends the clip, while in Unity it
        /// turns false once the clip has played out.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class AnimationClip : Object
    {
    }

    public enum WrapMode
    {
        Default,
        Once,
        Loop
    }

    /// <summary>
    /// One clip's playback; every clip here lasts one second at speed 1.
    /// </summary>
    public class AnimationState
    {
        internal bool playing;

        public float speed { get; set; } = 1;

        public WrapMode wrapMode { get; set; }

        public float normalizedTime { get; set; }
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationClip clip { get; set; }

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState state))
                    states[name] = state = new AnimationState();
                return state;
            }
        }

        /// <summary>
        /// Stops the other clips; a clip already playing goes on from where it is.
        /// </summary>
        public void Play(string animation)
        {
            AnimationState state = this[animation];
            foreach (AnimationState other in states.Values)
                if (other != state)
                    other.playing = false;
            if (!state.playing)
                state.normalizedTime = 0;
            state.playing = true;
        }

        /// <summary>
        /// Switches at once with no blend, unlike Unity, which fades between the clips over a time.
        /// </summary>
        public void CrossFade(string animation) => Play(animation);

        public void Stop(string name)
        {
            this[name].playing = false;
            this[name].normalizedTime = 0;
        }

        public bool IsPlaying(string name) => states.TryGetValue(name, out AnimationState state) && state.playing;

        internal override void Step(float deltaTime)
        {
            foreach (AnimationState state in states.Values)
            {
                if (!state.playing)
                    continue;
                state.normalizedTime += deltaTime * state.speed;
                if (state.wrapMode == WrapMode.Loop)
                    state.normalizedTime %= 1;
                else if (state.normalizedTime >= 1)
                    state.playing = false;
            }
        }

        internal override Component Copy()
        {
            var copy = (Animation)base.Copy();
            copy.states = new Dictionary<string, AnimationState>();
            return copy;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The first camera on an active object tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject obj in GameObject.FindGameObjectsWithTag("MainCamera"))
                    if (obj.GetComponent<Camera>() is Camera camera)
                        return camera;
                return null;
            }
        }
    }
}
