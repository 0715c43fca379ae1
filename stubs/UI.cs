// Stand-in for the Unity engine's UI (not Unity itself): the two components that the game's scripts read.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1f;

        public float fillAmount
        {
            get => fill;
            set => fill = value < 0f ? 0f : value > 1f ? 1f : value;
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
