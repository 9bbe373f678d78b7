// Stand-in for Unity's UI, events, navigation and scene management.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }

    public class UnityEvent<T0>
    {
        List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in listeners.ToArray()) a(arg0); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class RawImage : Behaviour { }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
        public bool IsInteractable() { return interactable; }
    }

    public class Slider : Behaviour
    {
        /// <summary>
        /// Setting minValue does not re-clamp value in this stub, unlike Unity's Slider, whose
        /// minValue setter does.
        /// </summary>
        public float minValue;
        float max = 1f, current;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        public float maxValue { get { return max; } set { max = value; this.value = current; } }
        public float value
        {
            get { return current; }
            set
            {
                float v = Mathf.Clamp(value, minValue, max);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}

namespace UnityEngine.AI
{
    /// <summary>Walks its object straight toward its destination at its speed, every frame. A new
    /// destination's path is found in the agent's next frame: until then pathPending is true and,
    /// with no path before it, remainingDistance reads 0.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        bool hasPath;
        Vector3 target;
        public bool pathPending { get; private set; }
        public Vector3 destination { get { return target; } set { SetDestination(value); } }
        public bool SetDestination(Vector3 point)
        {
            target = point;
            pathPending = true;
            return true;
        }
        public float remainingDistance { get { return hasPath ? Vector3.Distance(transform.position, target) : pathPending ? 0f : Mathf.Infinity; } }
        /// <summary>
        /// The agent moves at full speed from its first frame, unlike Unity's agent, which speeds
        /// up to its speed at its acceleration rate.
        /// </summary>
        internal override void EngineUpdate()
        {
            hasPath |= pathPending;
            pathPending = false;
            if (hasPath && remainingDistance > stoppingDistance)
                transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get { return Host.sceneName; } }
        public int buildIndex { get { return Host.scenes.IndexOf(Host.sceneName); } }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Host.LoadLater(sceneName); }
        public static void LoadScene(int sceneBuildIndex) { Host.LoadLater(Host.scenes[sceneBuildIndex]); }
        public static Scene GetActiveScene() { return new Scene(); }
    }
}
