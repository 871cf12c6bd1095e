// Stand-in for Unity's UI module, which cannot be had here.
namespace UnityEngine.UI;

public class Image : MonoBehaviour { public float fillAmount; }

public class Text : MonoBehaviour { public string text; }
