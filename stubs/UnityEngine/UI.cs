// Stand-in for UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.Playables and TextMesh Pro:
// plain components that hold what they are given.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.Playables
{
    public struct PlayableGraph
    {
        internal PlayableDirector director;

        /// <summary>Valid while the director plays, for its duration.</summary>
        public bool IsValid() => director != null && Time.time < director.end - 1e-5f;
    }

    public class PlayableDirector : Behaviour
    {
        public double duration;
        internal float end = float.NegativeInfinity;

        public PlayableGraph playableGraph => new PlayableGraph { director = this };

        /// <summary>
        /// Play only records an end time, and nothing is evaluated. Unity's PlayableDirector.Play
        /// actually runs the timeline.
        /// </summary>
        public void Play() => end = Time.time + (float)duration;
    }
}

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        public string text;
        public float fontSize;

        public void SetText(string text) => this.text = text;
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TextMeshPro : TMP_Text
    {
    }
}
