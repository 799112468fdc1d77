// Stand-in for the Unity engine's UI widgets: each a component holding what the scripts set and
// read. Nothing is drawn; clicks come through Host.Click.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
