/// <summary>
/// Turns a weight in ounces into pounds and ounces, as "2lb 15oz".
/// </summary>
public class fishWeightConversion
{
    public static string convert(int ounces)
    {
        return string.Format("{0}lb {1}oz", ounces / 16, ounces % 16);
    }
}
