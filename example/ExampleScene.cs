using RootMotion.FinalIK;
using UMA.CharacterSystem;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scene's parts from the scripts and wires them as a scene would.
/// </summary>
public static class ExampleScene
{
    /// <summary>
    /// An object with one component whose settings are given before it wakes, as a scene's are.
    /// </summary>
    public static T Add<T>(string name, System.Action<T> settings = null) where T : Component, new()
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        T component = gameObject.AddComponent<T>();
        settings?.Invoke(component);
        gameObject.SetActive(true);
        return component;
    }

    /// <summary>
    /// Plays frames of a tenth of a second for that long.
    /// </summary>
    public static void Play(float seconds)
    {
        for (float played = 0; played < seconds - 0.001f; played += 0.1f)
            Engine.PlayFrame(0.1f);
    }

    public static GameObject Child(string name, Transform parent, bool active = true)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent);
        child.SetActive(active);
        return child;
    }

    /// <summary>
    /// Prefabs stay under an inactive holder, out of play like assets.
    /// </summary>
    public static GameObject Prefab(string name)
    {
        return Child(name, Child("Prefabs", null, false).transform);
    }

    public static DordevexFishRecords Records()
    {
        GameObject button = Prefab("Species Button");
        button.AddComponent<DordevexSpeciesButton>().ButtonText = Child("Text", button.transform).AddComponent<Text>();
        return Add<DordevexFishRecords>("Fish Records", r =>
        {
            r.ButtonPrefab = button;
            r.ButtonParent = new GameObject("Species Buttons").transform;
            r.Leaderboard = Add<DordevexDisplayLeaderboard>("Leaderboard");
        });
    }

    public static DordevexSpeciesButton SpeciesButton(DordevexFishRecords records, int index)
    {
        return records.ButtonParent.GetChild(index).GetComponent<DordevexSpeciesButton>();
    }

    public static DordevexFishScaleSetup ScaledFish(bool withModel)
    {
        return Add<DordevexFishScaleSetup>("Fish", f =>
        {
            f.FishSize = 47;
            f.scaleCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(4800, 300));
            if (withModel)
                Child("Fish Model", f.transform);
        });
    }

    /// <summary>
    /// The GUI with a child object for each of its panels and buttons; the peg panel, the catch
    /// details and the pause menu start hidden.
    /// </summary>
    public static DordevexGameGui Gui()
    {
        return Add<DordevexGameGui>("Game GUI", gui =>
        {
            foreach (var field in typeof(DordevexGameGui).GetFields())
                if (field.FieldType == typeof(GameObject))
                    field.SetValue(gui, Child(field.Name, gui.transform));
            gui.PegLabel = gui.PegPanel.AddComponent<Text>();
            gui.PegPanel.SetActive(false);
            gui.CatchDetailsPanel.SetActive(false);
            gui.PauseMenu.SetActive(false);
        });
    }

    public static DordevexEquipmentSelection Equipment()
    {
        return Add<DordevexEquipmentSelection>("Equipment", e =>
        {
            e.Rod2Toggle = Child("Rod 2", e.transform).AddComponent<Toggle>();
            e.Rod3Toggle = Child("Rod 3", e.transform).AddComponent<Toggle>();
            e.SpodToggle = Child("Spod", e.transform).AddComponent<Toggle>();
            e.MarkerToggle = Child("Marker", e.transform).AddComponent<Toggle>();
            e.BaitBoatNoneToggle = Child("No Bait Boat", e.transform).AddComponent<Toggle>();
        });
    }

    public static GameObject Tagged(string name, string tag, float y = 0)
    {
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.position = new Vector3(0, y, 0);
        return gameObject;
    }

    /// <summary>
    /// The angler, hidden until a fish is held, with its UMA avatar, and a fish with hold points.
    /// </summary>
    public static DordevexHoldFish Angler()
    {
        Add<DordevexHandPositions>("Held Fish", h =>
        {
            h.FrontPosObject = Child("Front Point", h.transform);
            h.RearPosObject = Child("Rear Point", h.transform);
            h.FrontPosObject.transform.position = new Vector3(1, 1, 0);
            h.RearPosObject.transform.position = new Vector3(-1, 1, 0);
            h.FrontPosOffset = new Vector3(0, 0.5f, 0);
            h.RearPosOffset = new Vector3(0, -0.5f, 0);
        });
        var character = new GameObject("Angler");
        DynamicCharacterAvatar avatar = Child("Avatar", character.transform).AddComponent<DynamicCharacterAvatar>();
        character.SetActive(false);
        var hold = Add<DordevexHoldFish>("Hold Fish", h =>
        {
            h.GameCharacter = character;
            h.ik = character.AddComponent<FullBodyBipedIK>();
            h.loadUMA = Child("Load UMA", h.transform).AddComponent<DordevexLoadUMA>();
            h.loadUMA.Avatar = avatar;
            h.LeftTarget = Child("Left Hand Target", character.transform);
            h.RightTarget = Child("Right Hand Target", character.transform);
        });
        avatar.CharacterCreated += hold.CharacterLoaded;
        return hold;
    }

    public static DordevexHoldPoints HoldPoints(int frontVert, int rearVert)
    {
        return Add<DordevexHoldPoints>("Fish Mesh", p =>
        {
            p.transform.position = new Vector3(10, 0, 5);
            p.skin = p.gameObject.AddComponent<SkinnedMeshRenderer>();
            p.skin.sharedMesh = new Mesh { vertices = new[] { new Vector3(0, 0, 0), new Vector3(2, 0, 0), new Vector3(-2, 0, 1) } };
            p.FrontPoint = Child("Front Point", p.transform);
            p.RearPoint = Child("Rear Point", p.transform);
            p.FrontVertNumber = frontVert;
            p.RearVertNumber = rearVert;
        });
    }

    /// <summary>
    /// The rig's end above the water, with its distance label and a splash prefab.
    /// </summary>
    public static surfaceSplash Rig()
    {
        GameObject splash = Prefab("Splash");
        splash.tag = "Splash";
        return Add<surfaceSplash>("Rig End", s =>
        {
            s.gameObject.AddComponent<Rigidbody>();
            s.endRigScript = s.gameObject.AddComponent<endRig>();
            s.endRigScript.distanceLabelObject = new GameObject("Distance Label");
            s.splash = splash;
            s.transform.position = new Vector3(3, 5, 7);
        });
    }
}
