// Plain stand-in for Unity's UI package (UnityEngine.UI): the members the scripts call, nothing drawn.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component { }

    public class Toggle : Component
    {
        public bool isOn;
    }

    public struct ColorBlock { }
}
