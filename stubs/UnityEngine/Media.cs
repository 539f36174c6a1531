// Part of the stand-in for the Unity engine: audio sources and blank clips (no sound: a clip has
// only a name and a length), legacy animations, and animators that call their states'
// StateMachineBehaviours.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        [SerializeField] float clipLength;

        public AudioClip(string name, float length)
        {
            this.name = name;
            clipLength = length;
        }

        public float length { get { return clipLength; } }
    }

    public class AudioSource : Behaviour, ITicking
    {
        public AudioClip clip;
        [System.NonSerialized] bool playing;
        [System.NonSerialized] float position;
        [System.NonSerialized] bool paused;

        public bool isPlaying { get { return playing; } }

        public float time { get { return position; } set { position = value; } }

        // After Pause, Play goes on from where it was paused (the music panel's resume).
        public void Play()
        {
            if (!paused) position = 0f;
            paused = false;
            playing = clip != null && enabled;
        }

        public void Pause() { paused |= playing; playing = false; }

        public void Stop()
        {
            playing = false;
            paused = false;
            position = 0f;
        }

        void ITicking.Tick(float deltaTime)
        {
            if (!playing || !enabled) return;
            position += deltaTime;
            if (position >= clip.length)
            {
                Stop();
            }
        }
    }

    public class Animation : Behaviour
    {
        [System.NonSerialized] public string playing;

        public bool Play(string animation)
        {
            playing = animation;
            Debug.Log(gameObject.name + " plays animation " + animation);
            return true;
        }
    }

    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }

        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }

        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class AnimatorState
    {
        public string name;
        public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
    }

    public struct AnimatorStateInfo
    {
        public string name;
        public float normalizedTime;

    }

    /// <summary>States run in the order given; the first is entered first. Play(name) or a trigger
    /// or bool set true under a state's name moves to that state.</summary>
    public class Animator : Behaviour, ITicking
    {
        [System.NonSerialized] public List<AnimatorState> states = new List<AnimatorState>();
        [System.NonSerialized] AnimatorState current;
        [System.NonSerialized] float stateTime;
        [System.NonSerialized] public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed = 1f;

        internal void CopyStates(Animator from)
        {
            foreach (AnimatorState s in from.states)
            {
                var n = new AnimatorState { name = s.name };
                foreach (StateMachineBehaviour b in s.behaviours) n.behaviours.Add((StateMachineBehaviour)b.CloneShallow());
                states.Add(n);
            }
        }

        AnimatorStateInfo Info { get { return new AnimatorStateInfo { name = current == null ? "" : current.name, normalizedTime = stateTime }; } }

        public void Play(string stateName)
        {
            AnimatorState next = states.Find(s => s.name == stateName);
            // An unknown state name is ignored silently, unlike Unity, which logs a warning that
            // the state could not be found.
            if (next == null) return;
            if (current != null)
                foreach (StateMachineBehaviour b in current.behaviours) b.OnStateExit(this, Info, 0);
            current = next;
            stateTime = 0f;
            foreach (StateMachineBehaviour b in current.behaviours) b.OnStateEnter(this, Info, 0);
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
            if (value) Play(name);
        }

        public void SetFloat(string name, float value) { parameters[name] = value; }

        public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }

        public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) ? (float)v : 0f; }

        void ITicking.Tick(float deltaTime)
        {
            if (!enabled) return;
            if (current == null)
            {
                if (states.Count > 0) Play(states[0].name);
                return;
            }
            // normalizedTime here counts seconds scaled by speed, unlike Unity, where 1 means one
            // full pass through the state's motion.
            stateTime += deltaTime * speed;
            foreach (StateMachineBehaviour b in current.behaviours.ToArray()) b.OnStateUpdate(this, Info, 0);
        }
    }
}
