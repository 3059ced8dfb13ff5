/*
 * Each test drives GlobalVars the way the game does, through AddComponent and SetData, against a
 * temporary prefs folder of its own. Create stands for a fresh process start by clearing
 * GlobalVars' static "created" flag. SaveReturningPlayer seeds PlayerPrefs before a launch so that
 * the launch reads them as a returning player's data. Run and Served let the coroutine downloads
 * finish in one call, from local files and with no network. The tests must not run in parallel,
 * because PlayerPrefs and GlobalVars.Instance are shared statics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// GlobalVars.Instance and PlayerPrefs are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GlobalVarsTests
{
	private readonly string folder = Directory.CreateTempSubdirectory().FullName;
	private readonly StringWriter log = new StringWriter();

	public GlobalVarsTests()
	{
		// The dates saved with "G" and the time strings that are compared then have one fixed
		// format whatever the machine's culture is.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The setter reloads PlayerPrefs, so each test starts with empty prefs in a new temp
		// folder. xUnit builds a new instance for every test.
		Application.persistentDataPath = folder;
		// Debug.Log writes to the console, so the analytics reports can be checked in this log.
		Console.SetOut(log);
	}

	// A new start of the game, with none of the last one's statics; the engine's part and
	// the server data, as the start does them.
	private static GlobalVars Create()
	{
		// Without this reset the next AddComponent would be treated as a copy and put in
		// Destroyed, as the end of the first test shows.
		typeof(GlobalVars).GetField("created", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		GlobalVars vars = new GameObject().AddComponent<GlobalVars>();
		vars.MaxLives = 5;
		vars.FreeCoins = 100;
		return vars;
	}

	private static GlobalVars Launch()
	{
		GlobalVars vars = Create();
		vars.SetData();
		return vars;
	}

	// What a returning player has saved: the launch count, the lives and the lives timer.
	private static void SaveReturningPlayer(int lives, DateTime timer)
	{
		PlayerPrefs.SetInt("savedFirstRun", 1);
		PlayerPrefs.SetInt("lives", lives);
		PlayerPrefs.SetString("lastLoginString", timer.ToString("G"));
	}

	// The engine's part for a coroutine.
	private static void Run(IEnumerator coroutine)
	{
		// Nothing that the coroutine yields is waited on. This works only because the WWW stub
		// already holds its data or error when it is constructed.
		while (coroutine.MoveNext())
		{
		}
	}

	private string Served(byte[] image)
	{
		string path = Path.Combine(folder, "served.png");
		File.WriteAllBytes(path, image);
		return "file://" + path;
	}

	[Fact]
	public void AwakeMakesTheInstanceKeptAcrossScenesAndTellsFireTv()
	{
		SystemInfo.deviceModel = "AFTMM";
		GlobalVars fireTv = Create();
		SystemInfo.deviceModel = "Pixel 7";
		GlobalVars phone = Create();

		// Only the "AFTMM" device model is expected to set FIRETV.
		Assert.True(fireTv.FIRETV);
		Assert.False(phone.FIRETV);
		Assert.Same(phone, GlobalVars.Instance);
		Assert.Contains(phone.gameObject, UnityEngine.Object.KeptOnLoad);
		Assert.Empty(phone.Promo);
		Assert.Empty(phone.OOLPromo);
		Assert.Empty(phone.ThanksPromo);

		// The scene that holds it is loaded again: the kept one stays the instance, the copy goes.
		GlobalVars copy = new GameObject().AddComponent<GlobalVars>();
		Assert.Same(phone, GlobalVars.Instance);
		Assert.Contains(copy.gameObject, UnityEngine.Object.Destroyed);
	}

	[Fact]
	public void FirstLaunchStartsANewPlayerAndSavesIt()
	{
		GlobalVars vars = Launch();

		Assert.Equal(1, vars.TotalLaunches);
		Assert.Equal(5, vars.Lives);
		Assert.Equal(100, vars.TotalCoins);
		Assert.True(vars.soundsOn && vars.musicOn && vars.Welcome);
		Assert.True(Guid.TryParse(vars.UserGUID, out _));
		// A fresh player's lives timer is expected to be full, with one second allowed to pass
		// while the test runs.
		Assert.InRange(vars.getSecondsLeft(), vars.freeLivesMinutes * 60 - 1, vars.freeLivesMinutes * 60);
		Assert.Equal(5, PlayerPrefs.GetInt("lives"));
		Assert.Equal(vars.UserGUID, PlayerPrefs.GetString("userguid"));
		Assert.Equal(1, PlayerPrefs.GetInt("savedFirstRun"));
		Assert.True(File.Exists(Path.Combine(folder, "PlayerPrefs.json")));
	}

	[Fact]
	public void ReturningLaunchLoadsTheSavedPlayer()
	{
		DateTime lastDay = DateTime.Today.AddDays(-3);
		DateTime lastLogin = DateTime.Now.AddHours(-5);
		SaveReturningPlayer(2, DateTime.Now.AddMinutes(-3));
		// This overwrites the 1 that SaveReturningPlayer set, so three launches are already
		// recorded and this launch is expected to count as the fourth.
		PlayerPrefs.SetInt("savedFirstRun", 3);
		PlayerPrefs.SetInt("snowflakes", 250);
		PlayerPrefs.SetInt("soundsOn", 0);
		PlayerPrefs.SetInt("musicOn", 1);
		PlayerPrefs.SetInt("HideTutorial", 1);
		PlayerPrefs.SetInt("gameUnlocked", 1);
		PlayerPrefs.SetString("userguid", "saved-guid");
		PlayerPrefs.SetString("PlayerName", "Ann");
		PlayerPrefs.SetInt("TotalPlays", 12);
		PlayerPrefs.SetString("LastDay", lastDay.ToString("G"));
		PlayerPrefs.SetString("LastLogin", lastLogin.ToString("G"));

		GlobalVars vars = Launch();

		Assert.Equal(4, vars.TotalLaunches);
		Assert.Equal(2, vars.Lives);
		Assert.Equal(250, vars.TotalCoins);
		Assert.False(vars.soundsOn);
		Assert.True(vars.musicOn);
		Assert.Equal(1, vars.HideTutorial);
		Assert.Equal(1, vars.gameUnlocked);
		Assert.Equal("saved-guid", vars.UserGUID);
		Assert.Equal("Ann", vars.PlayerName);
		Assert.Equal(12, vars.TotalPlays);
		Assert.Equal(3, vars.PromoStart);
		Assert.Equal(lastDay, vars.LastDay);
		Assert.Equal(lastLogin.ToString("G"), vars.LastLogin.ToString("G"));
		// The timer was saved 3 minutes ago, so 180 seconds are expected to be gone from the full
		// timer; the range allows a couple of seconds of run time.
		Assert.InRange(vars.getSecondsLeft(), vars.freeLivesMinutes * 60 - 182, vars.freeLivesMinutes * 60 - 179);
	}

	[Fact]
	public void CoinsLastAcrossLaunches()
	{
		Launch();
		// A second launch keeps the same 100 coins; FreeCoins is expected to be granted only on
		// the first launch.
		Assert.Equal(100, Launch().TotalCoins);
	}

	[Fact]
	public void ReturningLaunchMendsBadSavedData()
	{
		// A negative saved lives count should come back as 0, and a GUID that doesn't parse should
		// be replaced with a new one.
		SaveReturningPlayer(-3, DateTime.Now);
		PlayerPrefs.SetString("userguid", "TEST_GUID");
		GlobalVars vars = Launch();
		Assert.Equal(0, vars.Lives);
		Assert.True(Guid.TryParse(vars.UserGUID, out _));

		SaveReturningPlayer(1, DateTime.Now);
		// The saved LivesVersion 1 is older than the 2 set before SetData, so lives are expected
		// to reset to StartingLives and the new version to be saved.
		PlayerPrefs.SetInt("LivesVersion", 1);
		vars = Create();
		vars.LivesVersion = 2;
		vars.SetData();
		Assert.Equal(vars.StartingLives, vars.Lives);
		Assert.Equal(vars.StartingLives, PlayerPrefs.GetInt("lives"));
		Assert.Equal(2, PlayerPrefs.GetInt("LivesVersion"));
	}

	[Fact]
	public void LivesRefillOverTime()
	{
		// The last life came 25 minutes ago at 10 minutes per life and 1 life each time, so 2
		// lives are refilled, 1 + 2 = 3. The next life is then 5 minutes, or 300 seconds, away.
		SaveReturningPlayer(1, DateTime.Now.AddMinutes(-25));
		GlobalVars vars = Create();
		vars.freeLivesMinutes = 10;
		vars.freeLives = 1;
		vars.SetData();
		Assert.Equal(3, vars.Lives);
		Assert.Equal(3, PlayerPrefs.GetInt("lives"));
		Assert.InRange(vars.getSecondsLeft(), 298, 300);
		Assert.Equal("00:05:00", vars.GetTimeLeftString(300));

		// With 3 lives per refill the same 25 minutes would give 1 + 6 = 7, which is expected to
		// be capped at MaxLives.
		SaveReturningPlayer(1, DateTime.Now.AddMinutes(-25));
		vars = Create();
		vars.freeLivesMinutes = 10;
		vars.freeLives = 3;
		vars.SetData();
		Assert.Equal(vars.MaxLives, vars.Lives);

		// An empty player whose last day was yesterday gets freeLives, here 2, once, and LastDay
		// moves to today. The later FreeLivesCheck on the same day must not add more.
		SaveReturningPlayer(0, DateTime.Now);
		PlayerPrefs.SetString("LastDay", DateTime.Today.AddDays(-1).ToString("G"));
		vars = Create();
		vars.freeLivesNextDay = 1;
		vars.freeLives = 2;
		vars.SetData();
		Assert.Equal(2, vars.Lives);
		Assert.Equal(DateTime.Today, vars.LastDay);
		Assert.Equal(2, PlayerPrefs.GetInt("lives"));
		vars.FreeLivesCheck();
		Assert.Equal(2, vars.Lives);
	}

	[Fact]
	public void PlayingTakesALifeWhileTheGameIsLocked()
	{
		SaveReturningPlayer(5, DateTime.Now.AddHours(-3));
		GlobalVars vars = Launch();
		// Each play from 5 lives should take one life, save it, restart the full timer and count
		// one play, down to 0, where the out-of-lives event is reported.
		for (int lives = 4; lives >= 0; lives--)
		{
			vars.SubtractLives();
			Assert.Equal(lives, vars.Lives);
			Assert.Equal(lives, PlayerPrefs.GetInt("lives"));
			Assert.InRange(vars.getSecondsLeft(), vars.freeLivesMinutes * 60 - 1, vars.freeLivesMinutes * 60);
		}
		Assert.Equal(5, vars.TotalPlays);
		Assert.Equal(vars.LastDay.ToString("G"), PlayerPrefs.GetString("LastDay"));
		Assert.Contains("Analytics: OutOfLivesEvent", log.ToString());

		// Once the game is unlocked, a play is expected to leave the lives unchanged and to report
		// the unlocked gameplay screen instead.
		vars.gameUnlocked = 1;
		vars.Lives = 2;
		vars.SubtractLives();
		Assert.Equal(2, vars.Lives);
		Assert.Contains("Analytics: GameplayUnlockedScreen", log.ToString());
	}

	[Fact]
	public void FreeLivesOnceOutOfLivesOnALaterDay()
	{
		// The day changed and the free lives were not claimed, so the launch is expected to grant
		// freeLives.
		SaveReturningPlayer(0, DateTime.Now);
		PlayerPrefs.SetString("LastDay", DateTime.Today.AddDays(-1).ToString("G"));
		PlayerPrefs.SetInt("FreeLivesClaimed", 0);
		GlobalVars vars = Launch();
		Assert.True(vars.CanGetFreeLives());
		Assert.Equal(vars.freeLives, vars.Lives);

		// Another launch on the same day keeps the saved free lives, and CanGetFreeLives is false
		// even after they are spent.
		vars = Launch();
		Assert.Equal(vars.freeLives, vars.Lives);
		vars.Lives = 0;
		Assert.False(vars.CanGetFreeLives());

		SaveReturningPlayer(0, DateTime.Now);
		PlayerPrefs.SetString("LastDay", DateTime.Today.AddDays(-1).ToString("G"));
		PlayerPrefs.SetInt("FreeLivesClaimed", 0);
		vars = Launch();
		// An unlocked game is expected never to be offered free lives.
		vars.gameUnlocked = 1;
		Assert.False(vars.CanGetFreeLives());
		Assert.Equal(0, vars.Lives);
	}

	[Fact]
	public void PlayerNameIsThereAtTheNextLaunch()
	{
		Launch().SavePlayerName("Ann");
		Assert.Equal("Ann", Launch().PlayerName);
	}

	[Fact]
	public void ServerFileAddresses()
	{
		GlobalVars vars = Create();
		Assert.Equal(vars.datafilebaseurl + "release/gamedata04202018.txt", vars.GetDataURL());
		Assert.Equal(vars.datafilebaseurl + "release/switchyadmin.txt", vars.GetAdminURL());
	}

	[Fact]
	public void EventsAreRaised()
	{
		GlobalVars vars = Create();
		List<int> lives = new List<int>();
		vars.OnLivesChange += lives.Add;
		vars.SetData();
		vars.Lives = 2;
		Assert.Equal(new[] { 5, 2 }, lives);

		int coins = -1;
		vars.OnNotEnoughCoins += amount => coins = amount;
		vars.NotEnoughCoinsTrigger();
		Assert.Equal(100, coins);

		GameObject target = new GameObject();
		GameObject scrolled = null;
		Vector3 position = new Vector3();
		vars.OnStoreScroll += (item, at) => { scrolled = item; position = at; };
		vars.OnStoreScrollTrigger(target, new Vector3(1, 2, 3));
		Assert.Same(target, scrolled);
		Assert.Equal(2, position.y);

		int map = 0;
		vars.OnMapScroll += at => map = at;
		vars.OnMapScrollTrigger(7);
		Assert.Equal(7, map);
	}

	[Fact]
	public void TournamentTimes()
	{
		GlobalVars vars = Create();
		vars.CurrentTournamentID = "t1";
		vars.ResetTournaments();
		Assert.Equal(string.Empty, vars.CurrentTournamentID);

		Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), GlobalVars.FromUnixTime(86400000));
		Assert.Equal(new DateTime(1970, 1, 2), GlobalVars.ConvertUnixTimeStamp("86400000"));
		// The time under the invariant culture set in the constructor.
		Assert.Equal("01/01/70 04:00 PM", vars.GetTournamentTimeLeftString(86400000));

		long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		Assert.True(GlobalVars.IsStillTimeLeft(now + 60000));
		Assert.False(GlobalVars.IsStillTimeLeft(now - 60000));

		vars.LastLogin = DateTime.Now.AddMinutes(-10);
		// LastLogin was 10 minutes ago and the period is 60 minutes, so 50 minutes, or 3000
		// seconds, are left. At 2 hours the result is expected to be 0, not negative.
		Assert.InRange(vars.getTournamentsSecondsLeft(60), 2999, 3000);
		vars.LastLogin = DateTime.Now.AddHours(-2);
		Assert.Equal(0, vars.getTournamentsSecondsLeft(60));
	}

	[Fact]
	public void PromoKeepsItsClaimAndCachesItsImage()
	{
		GlobalVars vars = Launch();
		// PromoVersion is read from PlayerPrefs when it is asked for, so a value set after launch
		// is seen.
		PlayerPrefs.SetInt("PromoVersion", 4);
		GlobalVars.SwitchyPromo promo = new GlobalVars.SwitchyPromo();
		Assert.False(promo.PromoClaimed);
		Assert.Equal(4, vars.PromoVersion);
		promo.PromoClaimed = true;
		Launch();
		// The claim is kept in PlayerPrefs, so a new SwitchyPromo made after another launch still
		// sees it.
		Assert.True(new GlobalVars.SwitchyPromo().PromoClaimed);

		byte[] image = { 1, 2, 3 };
		promo.PromoImageURL = Served(image);
		// true downloads the image and writes it as Promo2.png in the prefs folder. The false call
		// below is expected to load that cached file without downloading.
		Run(promo.SavePromoImageToFile(true, 2));
		Assert.True(promo.PromoIsLoaded);
		Assert.Equal(image, File.ReadAllBytes(Path.Combine(folder, "Promo2.png")));

		GlobalVars.SwitchyPromo cached = new GlobalVars.SwitchyPromo();
		Run(cached.SavePromoImageToFile(false, 2));
		Assert.Equal(image, cached.PromoImage.EncodeToPNG());
	}

	[Fact]
	public void ResultsBannerDownloadsItsImage()
	{
		Create();
		byte[] image = { 4, 5, 6 };
		GlobalVars.ResultsBanner banner = new GlobalVars.ResultsBanner { ImageURL = Served(image) };
		Run(banner.GetBannerImageFromServerAndSave(0));
		Assert.Equal(image, banner.BannerImage.EncodeToPNG());
	}

	[Fact]
	public void FailedDownloadsKeepNothing()
	{
		Create();
		string missing = "file://" + Path.Combine(folder, "missing.png");
		GlobalVars.SwitchyPromo promo = new GlobalVars.SwitchyPromo { PromoImageURL = missing };
		// The missing file makes the WWW stub set its error, so no Promo3.png should be written
		// and the banner should keep no image.
		Run(promo.SavePromoImageToFile(true, 3));
		Assert.False(File.Exists(Path.Combine(folder, "Promo3.png")));

		GlobalVars.ResultsBanner banner = new GlobalVars.ResultsBanner { ImageURL = missing };
		Run(banner.GetBannerImageFromServerAndSave(0));
		Assert.Null(banner.BannerImage);
	}
}
