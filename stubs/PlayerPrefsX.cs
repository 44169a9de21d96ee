// Plain stand-in for the PlayerPrefsX script: arrays kept in PlayerPrefs under the same key, each
// string stored after its length so that it comes back as it went in.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class PlayerPrefsX
{
    public static void SetStringArray(string key, string[] stringArray)
    {
        var saved = new StringBuilder();
        foreach (string item in stringArray)
            saved.Append(item.Length).Append(':').Append(item);
        PlayerPrefs.SetString(key, saved.ToString());
    }

    public static string[] GetStringArray(string key)
    {
        string saved = PlayerPrefs.GetString(key);
        var items = new List<string>();
        for (int i = 0; i < saved.Length;)
        {
            int colon = saved.IndexOf(':', i);
            int length = int.Parse(saved.Substring(i, colon - i));
            items.Add(saved.Substring(colon + 1, length));
            i = colon + 1 + length;
        }
        return items.ToArray();
    }

    public static void SetIntArray(string key, int[] intArray)
    {
        PlayerPrefs.SetString(key, string.Join(",", intArray));
    }

    public static int[] GetIntArray(string key)
    {
        string saved = PlayerPrefs.GetString(key);
        return saved.Length == 0 ? new int[0] : saved.Split(',').Select(int.Parse).ToArray();
    }
}
