/*
 * Checks the game's scripts against the stub engine: each test builds objects, sets their fields
 * as the inspector would, advances time with Engine.Frame, and asserts on PlayerPrefs, active
 * flags or field values. The scene list, PlayerPrefs, timeScale and the billing flag are static,
 * and xUnit makes a new instance for each test, so the constructor resets them before every test.
 * The engine clock is never reset, so timings below are measured as amounts added, not as absolute
 * times.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests run one after another on the stand-in's static state.
public class GameTests {

	public GameTests () {
		PlayerPrefs.DeleteAll();
		// LoadLevel empties the scene and pending Invokes so objects from an earlier test get no
		// more frames, and it sets the level name that the splash test expects to stay unchanged
		// before the delay.
		Application.LoadLevel("Test");
		Time.timeScale = 1f;
		AppStoreBilling.Paid = false;
	}
	
	static int[] Counts () {
		return new[] { PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS"), PlayerPrefs.GetInt("SLOW_PICKUP_NUMBERS"), PlayerPrefs.GetInt("REVIVE_PICKUP_NUMBERS") };
	}
	
	[Theory]
	[InlineData("slowmotionspack5", 3000, 0, 5, 0)]
	[InlineData("slowmotionspack10", 5000, 0, 10, 0)]
	[InlineData("slowmotionspack25", 10000, 0, 25, 0)]
	[InlineData("boostpack10", 10000, 10, 0, 0)]
	[InlineData("boostpack25", 20000, 25, 0, 0)]
	[InlineData("boostandslowmotionspack", 50000, 30, 30, 0)]
	[InlineData("revives", 50000, 0, 0, 10)]
	public void StoreSellsPackForCashOrShowsInsufficientCash (string currentID, int price, int boosts, int slowMotions, int revives) {
		GameObject PlayScreen = new GameObject();
		PlayScreen.SetActive(false);
		new GameObject().AddComponent<Game_Manager_CS>().PlayScreenObjects = new[] { PlayScreen };
		InappPurchases_Multiple Store = new GameObject().AddComponent<InappPurchases_Multiple>();
		Store.insufficientCashDilog = new GameObject();
		Engine.Frame(0.1f);
		Assert.False(Store.insufficientCashDilog.activeSelf);
		// Each count starts at 1 so the assertions can tell adding to existing stock from
		// overwriting it.
		PlayerPrefs.SetInt("BOOST_PICKUP_NUMBERS", 1);
		PlayerPrefs.SetInt("SLOW_PICKUP_NUMBERS", 1);
		PlayerPrefs.SetInt("REVIVE_PICKUP_NUMBERS", 1);
		
		// One short of the price must fail: for boostpack10 the cash stays 9999, the counts stay
		// 1, the dialog shows and the play screen stays hidden.
		PlayerPrefs.SetInt("TOTAL_CASH", price - 1);
		Store.Buy(currentID);
		Assert.Equal(price - 1, PlayerPrefs.GetInt("TOTAL_CASH"));
		Assert.Equal(new[] { 1, 1, 1 }, Counts());
		Assert.True(Store.insufficientCashDilog.activeSelf);
		Assert.False(PlayScreen.activeSelf);
		Store.DismissInsuffientCashDialog();
		Assert.False(Store.insufficientCashDilog.activeSelf);
		
		// Seven over the price must succeed: for boostpack10, 10007 − 10000 leaves 7, boosts go
		// from 1 to 11, and the play screen is shown.
		PlayerPrefs.SetInt("TOTAL_CASH", price + 7);
		Store.Buy(currentID);
		Assert.Equal(7, PlayerPrefs.GetInt("TOTAL_CASH"));
		Assert.Equal(new[] { 1 + boosts, 1 + slowMotions, 1 + revives }, Counts());
		Assert.True(PlayScreen.activeSelf);
	}
	
	[Fact]
	public void RealMoneyPurchaseIsVerifiedOnlyWhenBillingAnswersPaid () {
		InappPurchases Purchases = new GameObject().AddComponent<InappPurchases>();
		Purchases.Buy("cashpack");
		Assert.Equal(0, PlayerPrefs.GetInt("CAN_SHOW_ADS"));
		// Only with Paid set does the billing stub send verification(sku, ""), after which
		// CAN_SHOW_ADS is expected to be 1.
		AppStoreBilling.Paid = true;
		Purchases.Buy("cashpack");
		Assert.Equal(1, PlayerPrefs.GetInt("CAN_SHOW_ADS"));
	}
	
	[Fact]
	public void HintHandHidesAfterDeactivationTime () {
		InappHandManager Hand = new GameObject().AddComponent<InappHandManager>();
		Engine.Frame(2.9f);
		Assert.True(Hand.gameObject.activeSelf);
		Engine.Frame(0.2f);
		Assert.False(Hand.gameObject.activeSelf);
	}
	
	[Fact]
	public void StorePanelGetsFirstTimeVelocityOnStart () {
		InappSceneFirstTimeAnim PanelScroll = new GameObject().AddComponent<InappSceneFirstTimeAnim>();
		PanelScroll.PanelRect = new GameObject().AddComponent<ScrollRect>();
		Engine.Frame(0.1f);
		Assert.Equal(-3000f, PanelScroll.PanelRect.velocity.x);
	}
	
	/// <summary>
	/// Lap 1 keeps the 2 set by the test, and from lap 2 on the expected speed is 2.2 plus 0.1 per
	/// lap: 2.4 at lap 2, up to 3 at lap 8.
	/// </summary>
	[Theory]
	[InlineData(1, 2f)]
	[InlineData(2, 2.4f)]
	[InlineData(3, 2.5f)]
	[InlineData(4, 2.6f)]
	[InlineData(5, 2.7f)]
	[InlineData(6, 2.8f)]
	[InlineData(7, 2.9f)]
	[InlineData(8, 3f)]
	public void LaneChangingSpeedRisesWithEachLap (int lap, float speed) {
		GameObject Car = new GameObject();
		Car.AddComponent<LaneChanger>().LaneChangingSpeed = 2f;
		LaneChangeAnimSpeedManager SpeedManager = Car.AddComponent<LaneChangeAnimSpeedManager>();
		SpeedManager.LCM = new GameObject().AddComponent<LapCountManager>();
		SpeedManager.LCM.CurrentLap = lap;
		Engine.Frame(0.1f);
		Assert.Equal(speed, Car.GetComponent<LaneChanger>().LaneChangingSpeed);
	}
	
	[Fact]
	public void BeepGoesQuietWhilePausedOrTimeStopped () {
		LowHealthBeepManager Beep = new GameObject().AddComponent<LowHealthBeepManager>();
		Beep.MyAudio = Beep.gameObject.AddComponent<AudioSource>();
		Beep.MinVolume = 0.1f;
		Beep.MaxVolume = 0.9f;
		Engine.Frame(0.1f);
		Assert.Equal(0.9f, Beep.MyAudio.volume);
		PlayerPrefs.SetInt("IS_PAUSED", 1);
		Engine.Frame(0.1f);
		Assert.Equal(0.1f, Beep.MyAudio.volume);
		PlayerPrefs.SetInt("IS_PAUSED", 0);
		// A timeScale of 0 must also keep the volume at the minimum on its own, with IS_PAUSED
		// cleared; the constructor puts the scale back to 1.
		Time.timeScale = 0f;
		Engine.Frame(0.1f);
		Assert.Equal(0.1f, Beep.MyAudio.volume);
	}
	
	[Fact]
	public void SplashLoadsSceneAfterLoadingDelay () {
		MenuLoaderAfterSplash Splash = new GameObject().AddComponent<MenuLoaderAfterSplash>();
		Splash.SceneName = "Menu";
		Splash.LoadingDelay = 2f;
		// After 0.1 + 1.5 = 1.6 s the 2 s delay has not run out, so the name set by the
		// constructor remains; one more second brings the total to 2.6 s.
		Engine.Frame(0.1f);
		Engine.Frame(1.5f);
		Assert.Equal("Test", Application.loadedLevelName);
		Engine.Frame(1f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
