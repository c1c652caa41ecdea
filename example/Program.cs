// The start: plays the engine's part. It creates objects with the game's scripts, sets their fields as the inspector would, and plays frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Each Engine.Frame call moves the stub clock by this many seconds times Time.timeScale, so the 60
// splash frames add up to 1.2 s, more than the LoadingDelay of 1 s set below.
const float FrameLength = 0.02f;

MenuLoaderAfterSplash Splash = new GameObject().AddComponent<MenuLoaderAfterSplash>();
Splash.SceneName = "Menu";
Splash.LoadingDelay = 1f;
for (int Frame = 0; Frame < 60; Frame++) Engine.Frame(FrameLength);
Console.WriteLine($"Splash: loaded scene {Application.loadedLevelName}");

// If the splash has loaded a level by now, the stub's LoadLevel has emptied the scene list, so
// only objects created from here on get frames.
GameObject PlayScreen = new GameObject();
PlayScreen.SetActive(false);
new GameObject().AddComponent<Game_Manager_CS>().PlayScreenObjects = new[] { PlayScreen };
GameObject Dialog = new GameObject();
InappPurchases_Multiple Store = new GameObject().AddComponent<InappPurchases_Multiple>();
Store.insufficientCashDilog = Dialog;
// args[0] is the starting cash and must parse as an int: int.Parse throws otherwise, and running
// with no arguments throws on the index.
PlayerPrefs.SetInt("TOTAL_CASH", int.Parse(args[0]));
Engine.Frame(FrameLength);
// Every later argument is a pack id, bought in order, and each purchase starts from the cash the
// one before it left.
foreach (string PackId in args.Skip(1)) {
	Store.Buy(PackId);
	Console.WriteLine($"Store: {PackId}: cash {PlayerPrefs.GetInt("TOTAL_CASH")}, boosts {PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS")}, slow motions {PlayerPrefs.GetInt("SLOW_PICKUP_NUMBERS")}, revives {PlayerPrefs.GetInt("REVIVE_PICKUP_NUMBERS")}, play screen {PlayScreen.activeSelf}, insufficient-cash dialog {Dialog.activeSelf}");
	// Dismissing a shown dialog before the next pack keeps each printed dialog flag tied to its
	// own purchase.
	if (Dialog.activeSelf) Store.DismissInsuffientCashDialog();
}
new GameObject().AddComponent<InappPurchases>().Buy("cashpack");
// AppStoreBilling.Paid is never set here, so the billing stub sends no verification for this
// purchase.
Console.WriteLine($"Store: real-money purchase cashpack: CAN_SHOW_ADS {PlayerPrefs.GetInt("CAN_SHOW_ADS")} (billing answers unpaid)");

InappSceneFirstTimeAnim PanelScroll = new GameObject().AddComponent<InappSceneFirstTimeAnim>();
PanelScroll.PanelRect = new GameObject().AddComponent<ScrollRect>();
InappHandManager Hand = new GameObject().AddComponent<InappHandManager>();
Engine.Frame(FrameLength);
Console.WriteLine($"Store panel: first-time velocity ({PanelScroll.PanelRect.velocity.x}, {PanelScroll.PanelRect.velocity.y}); hint hand shown {Hand.gameObject.activeSelf}");
// Frame adds DeactivationTime to the clock with the same float sum Invoke used for its due time,
// so a call made with that delay during the last frame comes due in this one.
Engine.Frame(Hand.DeactivationTime);
Console.WriteLine($"Hint hand: shown {Hand.gameObject.activeSelf} after {Hand.DeactivationTime} s");

LapCountManager Laps = new GameObject().AddComponent<LapCountManager>();
GameObject Car = new GameObject();
LaneChanger Changer = Car.AddComponent<LaneChanger>();
Changer.LaneChangingSpeed = 2.3f;
Car.AddComponent<LaneChangeAnimSpeedManager>().LCM = Laps;
for (; Laps.CurrentLap <= 8; Laps.CurrentLap++) {
	Engine.Frame(FrameLength);
	Console.WriteLine($"Lap {Laps.CurrentLap}: lane-changing speed {Changer.LaneChangingSpeed}");
}

LowHealthBeepManager Beep = new GameObject().AddComponent<LowHealthBeepManager>();
Beep.MyAudio = Beep.gameObject.AddComponent<AudioSource>();
Engine.Frame(FrameLength);
Console.WriteLine($"Low-health beep: volume {Beep.MyAudio.volume} while playing");
PlayerPrefs.SetInt("IS_PAUSED", 1);
Engine.Frame(FrameLength);
Console.WriteLine($"Low-health beep: volume {Beep.MyAudio.volume} while paused");
