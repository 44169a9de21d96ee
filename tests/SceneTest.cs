using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, no saved data and nothing bought, and reads the console's
/// lines from Log.
/// </summary>
public abstract class SceneTest : System.IDisposable
{
    protected readonly StringWriter Log = new StringWriter();
    readonly TextWriter console = System.Console.Out;

    protected SceneTest()
    {
        Engine.Clear();
        PlayerPrefs.DeleteAll();
        Input.touchCount = 0;
        SIS.DBManager.Purchased.Clear();
        System.Console.SetOut(Log);
    }

    public void Dispose() => System.Console.SetOut(console);
}
