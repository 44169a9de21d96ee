/*
 * Each fact builds a small scene through ExampleScene, advances game time with Play, and then
 * checks the transforms, static lists, IK weights or log lines that the fishing components
 * produced. Behaviour driven by time (scaling, gathering, boat speed, splash labels) is read only
 * after Play. Direct calls such as SetHands or AddLoosefeedObject are checked at once.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Xunit;

public class FishTests : SceneTest
{
    [Fact]
    public void ModelIsScaledByTheCurveAtTheSizeAndAgainWhenEitherIsReplaced()
    {
        DordevexFishScaleSetup fish = ExampleScene.ScaledFish(true);
        ExampleScene.Play(0.1f);
        // 2lb 15oz is 47 ounces (2 × 16 + 15), and the expected x scale of 47 / 16 = 2.9375 is
        // that same weight in pounds.
        Assert.Equal("2lb 15oz", fish.fishWeight);
        Assert.Equal(47 / 16f, fish.fishToScale.transform.localScale.x, 3);
        // 4800 ounces is exactly 300 × 16, so the label reads 300lb 0oz and the z scale is 300,
        // after Play alone with no other call.
        fish.FishSize = 4800;
        ExampleScene.Play(0.1f);
        Assert.Equal("300lb 0oz", fish.fishWeight);
        Assert.Equal(300, fish.fishToScale.transform.localScale.z, 3);
        // A curve with one key at value 2 returns 2 at every time, so the y scale becomes 2
        // whatever the size.
        fish.scaleCurve = new AnimationCurve(new Keyframe(0, 2));
        ExampleScene.Play(0.1f);
        Assert.Equal(2, fish.fishToScale.transform.localScale.y);
    }

    [Fact]
    public void FishWithoutAModelLogsItsError()
    {
        ExampleScene.ScaledFish(false);
        ExampleScene.Play(0.1f);
        Assert.Contains("No fish model is a child! FIX IT!!", Log.ToString());
    }

    [Fact]
    public void LastReleasePointEnabledWins()
    {
        ExampleScene.Add<GameManager>("Game Manager");
        var first = ExampleScene.Add<DordevexFishReleasePoint>("First Point");
        var second = ExampleScene.Add<DordevexFishReleasePoint>("Second Point");
        // The later point added holds the position, and disabling then enabling the first makes it
        // the latest, so it takes the position back.
        Assert.Same(second.gameObject, GameManager.Instance.FishReleasePosition);
        first.gameObject.SetActive(false);
        first.gameObject.SetActive(true);
        Assert.Same(first.gameObject, GameManager.Instance.FishReleasePosition);
    }

    [Fact]
    public void ReleasePointWithoutGameManagerSetsNothing()
    {
        ExampleScene.Add<DordevexFishReleasePoint>("Point");
        Assert.DoesNotContain("Set FishReleasePosition", Log.ToString());
    }

    [Fact]
    public void AreasAreGatheredAndUnderwaterHookbaitsListedEachInterval()
    {
        // One object per area tag; the later count of two loose-feed areas is this tagged one plus
        // the object added by hand.
        foreach (string tag in new[] { "Cover Area", "Gravel Area", "Weed Area", "Silt Area", "Loose Feed Area" })
            ExampleScene.Tagged(tag, tag);
        ExampleScene.Add<DordevexGatherAreas>("Gather Areas", g => g.UpdateInterval = 1);
        Assert.All(new[] { DordevexGatherAreas.CoverAreas, DordevexGatherAreas.GravelAreas, DordevexGatherAreas.WeedAreas, DordevexGatherAreas.SiltAreas }, a => Assert.Single(a));
        DordevexGatherAreas.AddLoosefeedObject(new GameObject("Thrown Feed"));
        Assert.Equal(2, DordevexGatherAreas.LoosefeedAreas.Count);

        GameObject deep = DordevexGatherAreas.BaitRod1 = ExampleScene.Tagged("Deep Bait", "Hookbait", -1);
        GameObject atSurface = DordevexGatherAreas.BaitRod2 = ExampleScene.Tagged("Surface Bait", "Hookbait", 0);
        DordevexGatherAreas.BaitRod3 = ExampleScene.Tagged("Marker", "Untagged", -1);
        // The rods are already assigned, but nothing is listed before the first one-second
        // interval passes.
        Assert.Empty(DordevexGatherAreas.Hookbaits);
        ExampleScene.Play(1);
        // The list keeps rod order and leaves out the third rod, whose object is Untagged.
        Assert.Equal(new[] { deep, atSurface }, DordevexGatherAreas.Hookbaits);
        // Raised to y = 2, this bait drops out at the next interval while the other stays, so
        // height is checked anew each interval.
        deep.transform.position = new Vector3(0, 2, 0);
        ExampleScene.Play(1);
        Assert.Equal(new[] { atSurface }, DordevexGatherAreas.Hookbaits);
    }

    [Fact]
    public void HandsGoOnTheHoldPointsFollowThemAndAreDropped()
    {
        DordevexHoldFish hold = ExampleScene.Angler();
        // SetHands works without a frame: it shows the character, keeps the mesh updating
        // offscreen and puts both hand targets on the hold points at full weight.
        hold.SetHands();
        Assert.True(hold.GameCharacter.activeSelf);
        Assert.True(GameObject.Find("UMARenderer").GetComponent<SkinnedMeshRenderer>().updateWhenOffscreen);
        Assert.Equal(new Vector3(1, 1.5f, 0), hold.LeftTarget.transform.position);
        Assert.Equal(new Vector3(-1, 0.5f, 0), hold.RightTarget.transform.position);
        Assert.Equal(1, hold.ik.solver.leftHandEffector.positionWeight);
        Assert.Equal(1, hold.ik.solver.rightHandEffector.positionWeight);

        // Moving the right hold point 3 along z moves its target the same after one frame, so
        // targets follow rather than being placed once.
        hold.RightPosGameObject.transform.Translate(new Vector3(0, 0, 3));
        ExampleScene.Play(0.1f);
        Assert.Equal(new Vector3(-1, 0.5f, 3), hold.RightTarget.transform.position);

        hold.UnsetHands();
        Assert.Equal(0, hold.ik.solver.leftHandEffector.positionWeight);
        Assert.Equal(0, hold.ik.solver.rightHandEffector.positionWeight);
        Assert.False(hold.GameCharacter.activeSelf);
    }

    [Fact]
    public void HoldPointsMoveOntoTheVerticesOnceSetWithTheIndexClamped()
    {
        DordevexHoldPoints points = ExampleScene.HoldPoints(1, 9);
        // The points stay at the origin until DoPositions is set, and the rear index of 9 then
        // comes back clamped to 2.
        ExampleScene.Play(0.1f);
        Assert.Equal(new Vector3(0, 0, 0), points.FrontPoint.transform.position);
        points.DoPositions = true;
        ExampleScene.Play(0.1f);
        Assert.Equal(new Vector3(12, 0, 5), points.FrontPoint.transform.position);
        Assert.Equal(new Vector3(8, 0, 6), points.RearPoint.transform.position);
        Assert.Equal(2, points.RearVertNumber);
    }

    [Fact]
    public void BoatEasesUpToSpeedMovesForwardAndSlowsDown()
    {
        BBoat boat = ExampleScene.Add<BBoat>("Bait Boat");
        // Acceleration climbs toward 2 while input is held, reaching near 2 after about two
        // seconds with the boat 2 to 4 along z. Released, it falls under 1 within half a second.
        boat.VerticalInput = 1;
        ExampleScene.Play(0.1f);
        Assert.InRange(boat.Acceleration, 0.1f, 1);
        ExampleScene.Play(2);
        Assert.InRange(boat.Acceleration, 1.9f, 2);
        Assert.InRange(boat.transform.position.z, 2, 4);
        boat.VerticalInput = 0;
        ExampleScene.Play(0.5f);
        Assert.InRange(boat.Acceleration, 0, 1);
    }

    [Fact]
    public void CrossingTheSurfaceSplashesOnceAndDropsTheLabelTwoSecondsLater()
    {
        surfaceSplash rig = ExampleScene.Rig();
        // Reaching y = 0 already counts as in the water and places one splash at the crossing
        // point.
        ExampleScene.Play(0.1f);
        Assert.False(rig.inWater);
        rig.transform.position = new Vector3(3, 0, 7);
        ExampleScene.Play(0.1f);
        Assert.True(rig.inWater);
        Assert.Equal(new Vector3(3, 0, 7), GameObject.FindGameObjectsWithTag("Splash")[0].transform.position);
        rig.transform.position = new Vector3(3, -1, 7);
        // The label is still there 1.6 seconds after entry and gone by 2.2, so it is removed about
        // two seconds later.
        ExampleScene.Play(1.5f);
        Assert.True(rig.inWater);
        Assert.NotNull(GameObject.Find("Distance Label"));
        ExampleScene.Play(0.6f);
        Assert.Null(GameObject.Find("Distance Label"));

        // Going up to y = 1 and back adds no splash, while the later trip up to y = 2 and back
        // adds a second one.
        rig.transform.position = new Vector3(3, 1, 7);
        ExampleScene.Play(0.1f);
        Assert.False(rig.inWater);
        rig.transform.position = new Vector3(3, -1, 7);
        ExampleScene.Play(0.1f);
        Assert.Single(GameObject.FindGameObjectsWithTag("Splash"));
        rig.transform.position = new Vector3(3, 2, 7);
        ExampleScene.Play(0.1f);
        rig.transform.position = new Vector3(3, -1, 7);
        ExampleScene.Play(0.1f);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Splash").Length);
    }

    [Fact]
    public void BaitTaskStaysRunningAndLogsTouchesOnlyWhileDoLogIsSet()
    {
        // DoLog starts false, so the first touch is not logged, and each update reports Running
        // rather than finishing.
        var task = new AIFishDetectBait { DoLog = new SharedBool() };
        task.OnStart();
        Assert.Equal(TaskStatus.Running, task.OnUpdate());
        Collider bait = ExampleScene.Add<Collider>("Hookbait");
        task.OnTriggerEnter(bait);
        Assert.DoesNotContain("entered the trigger", Log.ToString());
        task.DoLog.Value = true;
        task.OnTriggerEnter(bait);
        Assert.Contains("Hookbait entered the trigger.", Log.ToString());
    }
}
