// Stand-in for Unity's UI, scene manager and analytics: texts that change are shown in the log, as
// are scene loads and analytics events; the host plays the player's taps, typing and slider moves.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string value = "";

        public string text
        {
            get => value;
            set
            {
                if (value == this.value)
                    return;
                this.value = value;
                Engine.Write(name + " text \"" + value + "\"");
            }
        }
    }

    public class Image : Behaviour
    {
        float fill = 1f;

        public float fillAmount { get => fill; set => fill = Mathf.Clamp(value, 0f, 1f); }
    }

    public class Slider : Behaviour
    {
        float current;

        /// <summary>The handler the scene binds to the slider's value-changed event.</summary>
        public Action<float> onValueChanged;

        public float value
        {
            get => current;
            set
            {
                value = Mathf.Clamp(value, 0f, 1f);
                if (value == current)
                    return;
                current = value;
                onValueChanged?.Invoke(value);
            }
        }
    }

    public class Scrollbar : Behaviour
    {
        public float value { get; set; }
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene changes at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
            Engine.Write("analytics " + customEventName + " {" + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)) + "}");
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Unity's hub for UI input. Here the host routes the player's taps, so it holds nothing.</summary>
    public class EventSystem : MonoBehaviour
    {
    }
}
