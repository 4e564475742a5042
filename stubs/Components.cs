// Stand-in for the Unity engine, written for this project from what its scripts call.
// It is not Unity and holds no Unity code: sprites, camera, audio, animator and 2D hit tests.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
    }

    public class Camera : Behaviour
    {
        public float aspect { get; set; } = 0.5625f;

        // The first active Camera whose object is tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (Component c in Engine.components)
                    if (c is Camera cam && !c.destroyed && cam.enabled && c.go.activeInHierarchy && c.go.tag == "MainCamera") return cam;
                return null;
            }
        }

        /// <summary>
        /// The position is returned unchanged here, whereas Unity maps screen pixels through the
        /// camera's projection into world space.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public sealed class AnimationClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute { get; set; }
        public void PlayOneShot(AudioClip clip) { }   // no sound here
    }

    public sealed class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
    }

    public struct AnimatorStateInfo
    {
    }

    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class RuntimeAnimatorController : Object
    {
        public RuntimeAnimatorController(string name, float lengthSeconds, params StateMachineBehaviour[] behaviours)
        {
            this.name = name;
            length = lengthSeconds;
            this.behaviours = behaviours ?? new StateMachineBehaviour[0];
        }

        public float length { get; }
        public StateMachineBehaviour[] behaviours { get; }
    }

    // Enabling it plays its one state: after the controller's length (scaled time) each behaviour's
    // OnStateExit is called once.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        bool playing;
        double startedAt;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }

        internal override void EngineOn() { playing = true; startedAt = Engine.scaledTime; }
        internal override void EngineOff() { playing = false; }

        internal void Tick()
        {
            RuntimeAnimatorController rc = runtimeAnimatorController;
            if (!playing || !isOn || rc == null || Engine.scaledTime - startedAt + 1e-5 < rc.length) return;
            playing = false;
            foreach (StateMachineBehaviour b in rc.behaviours)
            {
                try { b.OnStateExit(this, default(AnimatorStateInfo), 0); }
                catch (System.Exception e) { Engine.LogException(e); }
            }
        }
    }

    public class BoxCollider2D : Behaviour
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);
    }

    public struct RaycastHit2D
    {
        public Transform transform { get; internal set; }
    }

    public static class Physics2D
    {
        // Every active object with an enabled BoxCollider2D whose box around transform.position
        // holds the point.
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction)
        {
            List<RaycastHit2D> hits = new List<RaycastHit2D>();
            foreach (Component c in Engine.components)
            {
                if (!(c is BoxCollider2D box) || c.destroyed || !box.enabled || !c.go.activeInHierarchy) continue;
                Vector3 p = c.transform.position;
                // The direction is ignored and the box is centred on transform.position at its raw
                // size, ignoring scale and rotation, whereas Unity casts a ray from origin along
                // direction against each collider's transformed shape.
                if (System.Math.Abs(origin.x - p.x) <= box.size.x / 2f && System.Math.Abs(origin.y - p.y) <= box.size.y / 2f)
                    hits.Add(new RaycastHit2D { transform = c.transform });
            }
            return hits.ToArray();
        }
    }
}
