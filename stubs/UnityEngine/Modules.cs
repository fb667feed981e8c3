// Stand-in for the Unity engine: the AI, UI, SceneManagement and EventSystems members that the
// scripts in src/ use.
using UnityEngine;

namespace UnityEngine.AI
{
    /// <summary>No navmesh: while enabled the agent walks straight to its destination, each frame.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public Vector3 destination { get; private set; }
        internal bool hasPath;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return hasPath = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        [SerializeField] float m_FillAmount = 1;
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
    }

    public class Slider : Behaviour
    {
        public float minValue = 0, maxValue = 1;
        [SerializeField] float m_Value;
        public float value
        {
            get => m_Value;
            set => m_Value = value < minValue ? minValue : value > maxValue ? maxValue : value;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame every scene object goes and Engine.Scene becomes sceneBuildIndex.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;

        /// <summary>Progress rises over a few frames; then the scene loads and isDone turns true.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            var op = new AsyncOperation { scene = sceneBuildIndex };
            Engine.loads.Add(op);
            return op;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
}
