// Plays the engine's part: builds the scene from the scripts, plays frames, and feeds what the
// player and the rest of the game would. Each job's own log lines show; "=>" lines print results.
using BehaviorDesigner.Runtime;
using com.ootii.Messages;
using UnityEngine;

// Reads activeSelf, so an object under a hidden parent still prints as shown; names come out in
// the order given.
static string Shown(params GameObject[] objects) => string.Join(", ", System.Array.ConvertAll(objects, o => o.name + (o.activeSelf ? " shown" : " hidden")));

Debug.Log("== 1. Fish records");
DordevexFishRecords records = ExampleScene.Records();
// One frame of 0.1 seconds runs Start, Update and LateUpdate on the new objects before the first
// species button is read.
ExampleScene.Play(0.1f);
Debug.Log("=> " + ExampleScene.SpeciesButton(records, 0).ButtonText.text);
// Clear destroys the first screen's objects so the second build starts from nothing; PlayerPrefs
// is not cleared, so saved values carry over.
Engine.Clear();
// The PlayerPrefsX stub saves this as the string "47,4800" and reads it back as the same two ints.
PlayerPrefsX.SetIntArray("Species Records", new[] { 47, 4800 });
records = ExampleScene.Records();
ExampleScene.Play(0.1f);
Debug.Log("=> " + ExampleScene.SpeciesButton(records, 1).ButtonText.text);

Debug.Log("== 2. Coins for a 47oz catch");
ExampleScene.Add<DordevexAddCoins>("Coins").SubmitCoins(47);
Debug.Log("=> coins: " + PlayerPrefs.GetInt("coins"));

Debug.Log("== 3. Fish weight and scale");
// The stub curve is a straight line from (0, 0) to (4800, 300), so 47 on it evaluates to 47 × 300
// / 4800 = 2.9375.
DordevexFishScaleSetup fish = ExampleScene.ScaledFish(true);
ExampleScene.Play(0.1f);
Debug.Log("=> " + fish.fishWeight + ", model scale " + fish.fishToScale.transform.localScale);
Engine.Clear();
// A fish with no model child; an exception in its Start or Update is logged by the engine stub and
// play goes on.
ExampleScene.ScaledFish(false);
ExampleScene.Play(0.1f);
Engine.Clear();

Debug.Log("== 4. Release point");
// The game manager is added first: Add wakes it at once, so GameManager.Instance is set before the
// release point wakes.
ExampleScene.Add<GameManager>("Game Manager");
ExampleScene.Add<DordevexFishReleasePoint>("Release Point", p => p.transform.position = new Vector3(4, 0, 9));
Debug.Log("=> release at " + GameManager.Instance.FishReleasePosition.name);

Debug.Log("== 5. Frame rate");
ExampleScene.Add<DordevexFrameRate>("Frame Rate", f => f.FrameRate = DordevexFrameRate.Rate.Sixty);
Debug.Log("=> targetFrameRate " + Application.targetFrameRate);

Debug.Log("== 6. Gear buttons, none bought, no bait boat");
DordevexGameGui gui = ExampleScene.Gui();
DordevexEquipmentSelection equipment = ExampleScene.Equipment();
equipment.Rod2Toggle.isOn = true;
equipment.BaitBoatNoneToggle.isOn = true;
// The frame runs the new scripts' Start before ShowHideButtons reads the toggles set above.
ExampleScene.Play(0.1f);
gui.ShowHideButtons(equipment);
Debug.Log("=> " + Shown(gui.Rod2Button, gui.Rod3Button, gui.SpodButton, gui.MarkerButton, gui.BaitBoatButton, gui.LeavePegButton));

Debug.Log("== 7. Use buttons by messages");
foreach (string message in new[] { "GearSetUp", "Playing Fish", "Normal", "GearPackedAway" })
{
    MessageDispatcher.SendMessage(message);
    Debug.Log("=> after " + message + ": " + Shown(gui.UseButtonsPanel, gui.LeavePegButton));
}

Debug.Log("== 8. Panels and pause");
gui.ShowPegPanel("Peg 3: the island swim");
gui.ShowCatchDetails();
gui.Pause();
Debug.Log("=> " + gui.PegLabel.text + "; " + Shown(gui.PegPanel, gui.CatchDetailsPanel, gui.PauseMenu));
gui.HidePegPanel();
gui.HideCatchDetails();
gui.Pause();
Debug.Log("=> " + Shown(gui.PegPanel, gui.CatchDetailsPanel, gui.PauseMenu));

Debug.Log("== 9. Feeding areas and hookbaits");
ExampleScene.Tagged("Lily Pads", "Weed Area");
ExampleScene.Tagged("Gravel Bar", "Gravel Area");
ExampleScene.Add<DordevexGatherAreas>("Gather Areas", g => { g.DoLog = true; g.UpdateInterval = 1; });
DordevexGatherAreas.AddLoosefeedObject(ExampleScene.Tagged("Boilies", "Untagged"));
DordevexGatherAreas.BaitRod1 = ExampleScene.Tagged("Rod 1 Bait", "Hookbait", -3);
DordevexGatherAreas.BaitRod2 = ExampleScene.Tagged("Rod 2 Bait", "Hookbait", 1);
// Play(1) plays ten 0.1-second frames, so Time.time reaches about 1, the UpdateInterval set above.
ExampleScene.Play(1);
Debug.Log("=> weed " + DordevexGatherAreas.WeedAreas.Length + ", gravel " + DordevexGatherAreas.GravelAreas.Length + ", loose feed " + DordevexGatherAreas.LoosefeedAreas.Count);
Engine.Clear();

Debug.Log("== 10. Hiding the GUI when idle");
PlayerPrefs.SetInt("Hide GUI", 1);
Canvas canvas = ExampleScene.Add<Canvas>("Canvas");
ExampleScene.Add<DordevexHideCanvas>("Hide Canvas", h => { h.canvas = canvas; h.WaitTime = 2; });
// 25 frames bring Time.time to 2.5, past the WaitTime of 2.
ExampleScene.Play(2.5f);
Debug.Log("=> idle: canvas enabled " + canvas.enabled);
// Input here has no touch screen, so the touch is set for one frame and then taken away.
Input.touchCount = 1;
ExampleScene.Play(0.1f);
Input.touchCount = 0;
Debug.Log("=> touched: canvas enabled " + canvas.enabled);

Debug.Log("== 11. Holding a fish");
DordevexHoldFish hold = ExampleScene.Angler();
hold.SetHands();
// GameObject.Find only sees active objects, and the UMARenderer child exists only once
// BuildCharacter has run, so this read needs both by now.
Debug.Log("=> hands at " + hold.LeftTarget.transform.position + " and " + hold.RightTarget.transform.position + ", mesh off screen " + GameObject.Find("UMARenderer").GetComponent<SkinnedMeshRenderer>().updateWhenOffscreen);
hold.LeftPosGameObject.transform.Translate(new Vector3(0, 2, 0));
ExampleScene.Play(0.1f);
Debug.Log("=> left hand follows to " + hold.LeftTarget.transform.position);
hold.UnsetHands();
Debug.Log("=> weight " + hold.ik.solver.leftHandEffector.positionWeight + ", " + Shown(hold.GameCharacter));

Debug.Log("== 12. Hold points on the fish mesh");
// The mesh has three vertices, 0 to 2, with vertex 1 at (2, 0, 0) locally; rear vertex 9 lies
// beyond them.
DordevexHoldPoints points = ExampleScene.HoldPoints(1, 9);
ExampleScene.Play(0.1f);
points.DoPositions = true;
ExampleScene.Play(0.1f);
Debug.Log("=> front " + points.FrontPoint.transform.position + ", rear " + points.RearPoint.transform.position);

Debug.Log("== 13. Bait boat");
BBoat boat = ExampleScene.Add<BBoat>("Bait Boat");
boat.VerticalInput = 1;
ExampleScene.Play(1);
Debug.Log("=> acceleration " + boat.Acceleration.ToString("F2") + ", at " + boat.transform.position);
boat.VerticalInput = 0;
ExampleScene.Play(1);
Debug.Log("=> acceleration " + boat.Acceleration.ToString("F2") + ", at " + boat.transform.position);

Debug.Log("== 14. Surface splash");
surfaceSplash rig = ExampleScene.Rig();
ExampleScene.Play(0.1f);
rig.transform.position = new Vector3(3, -1, 7);
ExampleScene.Play(0.1f);
Debug.Log("=> in water " + rig.inWater + ", splash at " + GameObject.Find("Splash").transform.position);
// Another 21 frames, for 2.1 seconds, before the distance label is looked for.
ExampleScene.Play(2.1f);
Debug.Log("=> distance label destroyed " + (GameObject.Find("Distance Label") == null));

Debug.Log("== 15. Fish AI bait task");
// With no behaviour-tree runner, the task's OnStart, OnUpdate and OnTriggerEnter are called
// directly in a tree's order.
var task = new AIFishDetectBait { DoLog = new SharedBool { Value = true } };
task.OnStart();
Debug.Log("=> " + task.OnUpdate());
// The collider's object is named Hookbait but keeps the tag Untagged.
task.OnTriggerEnter(ExampleScene.Add<Collider>("Hookbait"));
