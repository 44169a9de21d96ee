// Plain stand-in for the Odin Inspector plug-in (Sirenix.OdinInspector): its inspector attributes
// as plain attributes, with no inspector behind them.
using System;

namespace Sirenix.OdinInspector
{
    public enum ButtonSizes { Small }

    public class BoxGroupAttribute : Attribute
    {
        /// <summary>
        /// Constructor arguments are dropped here, unlike Odin, whose attributes keep them for its
        /// inspector to read.
        /// </summary>
        public BoxGroupAttribute(string group = null, bool showLabel = true, bool centerLabel = false, float order = 0) { }
    }

    public class PropertyRangeAttribute : Attribute
    {
        public PropertyRangeAttribute(double min, double max) { }
    }

    public class InfoBoxAttribute : Attribute
    {
        public InfoBoxAttribute(string message) { }
    }

    public class DisplayAsStringAttribute : Attribute { }

    public class HideLabelAttribute : Attribute { }

    public class ReadOnlyAttribute : Attribute { }

    public class ButtonAttribute : Attribute
    {
        public ButtonAttribute(string name) { }
        public ButtonAttribute(ButtonSizes size) { }
    }

    public class TitleAttribute : Attribute
    {
        public TitleAttribute(string title) { }
    }

    public class MinMaxSliderAttribute : Attribute
    {
        public MinMaxSliderAttribute(float min, float max, bool showFields = false) { }
    }

    public class RequiredAttribute : Attribute
    {
        public RequiredAttribute(string errorMessage) { }
    }
}
