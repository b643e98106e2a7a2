// Stand-in for Unity's UI parts: they hold their values and draw nothing.
namespace UnityEngine.UI;

public class Text : Behaviour
{
    public string text = "";
}

public class Image : Behaviour
{
}
