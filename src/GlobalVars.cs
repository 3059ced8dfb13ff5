using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;
using UnityEngine.Networking;
using System.Text;

public class GlobalVars : MonoBehaviour
{
	public bool DEBUG;
	public bool FIRSTRUNDEBUG;
	public bool LEVELDEBUG;
	public bool TESTINGAMAZONBYPASS;
	public bool RESETSKINSDEBUG;
	[NonSerialized]
	public bool STOREBYPASS;
	[NonSerialized]
	public bool FIRETV;
	public bool FIRETVDEBUG;
	[NonSerialized]
	public GameState gstate;
	public UnityEngine.UI.Text DebugText;
	public UnityEngine.UI.Text DebugTextTimerServer;
	public UnityEngine.UI.Text DebugTextTimerAmazon;
	public UnityEngine.UI.Text DebugTextTimerTotal;
	[NonSerialized]
	public int CurrentLevel;
	[NonSerialized]
	public int HideTutorial = 0;
	[NonSerialized]
	public bool IsLoadingIntro = true;
	[NonSerialized]
	public bool purchaseComplete;
	[NonSerialized]
	public bool PurchasesDownloaded;
	[NonSerialized]
	public int StartingCoins = 100;
	[NonSerialized]
	public Vector3 dir = Vector2.zero;
	[NonSerialized]
	public float TotalTimeForRestLifeSec = 60;
	[NonSerialized]
	public int freeLives = 5;
	[NonSerialized]
	public int freeLivesMinutes = 24 * 60;
	[NonSerialized]
	public int gameUnlocked = 0;
	[NonSerialized]
	public int NotificationsDay1 = 1;
	[NonSerialized]
	public int NotificationsDay2 = 3;
	[NonSerialized]
	public int NotificationsDay3 = 6;
	[NonSerialized]
	public int NotificationsDay4 = 10;
	[NonSerialized]
	public int NotificationsDay5 = 20;
	[NonSerialized]
	public int LivesVersion = 0;
	[NonSerialized]
	public int ThanksToPromoFlag = 1;
	[NonSerialized]
	public int FreeLivesClaimed = 1;
	[NonSerialized]
	public string UnlockSku;
	[NonSerialized]
	public string TriesSku;
	[NonSerialized]
	public int TriesAmount;
	[NonSerialized]
	public int MaxLives;
	[NonSerialized]
	public int RechargeCost;
	[NonSerialized]
	public int ExtraSwitchBallsBoost;
	[NonSerialized]
	public int ColorBallBoost;
	[NonSerialized]
	public int AimBoost;
	[NonSerialized]
	public bool CrossOutTries;
	[NonSerialized]
	public bool CrossOutPremium;
	[NonSerialized]
	public float ServerSpeedDisplayPlus;
	[NonSerialized]
	public DateTime LastDay = DateTime.Today;
	[NonSerialized]
	public DateTime LastLogin = DateTime.Now;
	[NonSerialized]
	public bool IsResults;
	[NonSerialized]
	public bool restartingGame;
	[NonSerialized]
	public bool gameStarted;
	[NonSerialized]
	public string gameURL = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.twisterroad";

	[NonSerialized]
	public string PromoDataURLBase = "http://promo-server.example/android/datafiles/amazon/twister/";

	[NonSerialized]
	public string imageURL1 = "http://promo-server.example/android/adfiles/amazon/adlos.png";

	[NonSerialized]
	public string imageURL2 = "http://promo-server.example/android/adfiles/amazon/adwok.png";

	[NonSerialized]
	public string imageURL3 = "http://promo-server.example/android/adfiles/amazon/adfrosty.png";
	[NonSerialized]
	public bool LaunchPromoShown;
	[NonSerialized]
	public bool ThanksBypass;
	[NonSerialized]
	public bool ShowingPromo;

	[NonSerialized]
	public bool PromoToStore;
	[NonSerialized]
	public string PromoFileName = "promo4.txt";
	[NonSerialized]
	public int PromoIndex = 1;
	[NonSerialized]
	public int ServerPromoVersion = 1;
	[NonSerialized]
	public int PromoStart = 4;
	[NonSerialized]
	public int PromoEvery = 5;
	[NonSerialized]
	public int ADMINFILEVERSION = 2;
	[NonSerialized]
	public string ServerMaintenance = "off";
	[NonSerialized]
	public string SalesFlag = "on";
	[NonSerialized]
	public string ForcedUpdateFlag = "on";
	[NonSerialized]
	public int DEFAULTVERSIONUMBER = 1110031;
	[NonSerialized]
	public int versionNumber = 1110002;
	public List<Image> serverImages;
	public List<Image> serverResultsImages;
	[NonSerialized]
	public List<Banners> BannerList;
	[NonSerialized]
	public List<Banners> ResultsBannerList;
	[NonSerialized]
	public int BannersToShow;
	public List<Image> serverCrossImages;
	[NonSerialized]
	public List<Banners> BannerCrossList;
	[NonSerialized]
	public int BannersCrossToShow;
	[NonSerialized]
	public string datafilebaseurl = "http://promo-server.example/android/datafiles/amazon/twister/";
	private string SERVERFOLDER = "release/";
	[NonSerialized]
	private string datafilename = "gamedata04202018.txt";
	[NonSerialized]
	private string adminfilename = "switchyadmin.txt";
	[NonSerialized]
	private string admintestfilename = "switchyadmintest.txt";
	[NonSerialized]
	public string GADEBUG = "off";
	[NonSerialized]
	public int StartingLives = 5;
	[NonSerialized]
	public int TimeoutTimer = 1000;
	[NonSerialized]
	public int StartingSpeedIndex;
	[NonSerialized]
	public List<ServerSpeed> ServerSpeeds;
	[NonSerialized]
	public List<ServerFreq> ServerFreqs;
	[NonSerialized]
	public int speedIndex;
	[NonSerialized]
	public int freqIndex;
	[NonSerialized]
	public int freeLivesNextDay;
	public class Banners
	{
		public string imageURL = "http://promo-server.example/android/adfiles/googleplay/adsss.png";
		public string bannerURL;
		public string action = string.Empty;
		public string sku = string.Empty;
		public int CoinsAmount;
		public int TriesAmount;
	}

	public class ServerSpeed
	{
		public int distance;
		public float speed;
		public float timescale;
		public int StartingSpeedDistance;
	}

	public class ServerFreq
	{
		public int distance;
		public float ServerCarFreq;
		public float ServerReverseCarFreq;
	}

	private int[] ads = new int[10];
	private byte[] arr = new byte[100];
	[NonSerialized]
	private int DEFAULTSTARTINGLIVES = 5;
	[NonSerialized]
	private int DEFAULTMAXLIVES = 5;
	[NonSerialized]
	private int DEFAULTFREELIVESAMOUNT = 1;
	[NonSerialized]
	private int DEFAULTFREELIVESMINUTES = 10;
	[NonSerialized]
	public string bannerURL1;
	[NonSerialized]
	public string bannerURL2;
	[NonSerialized]
	public string bannerURL3;
	[NonSerialized]
	public string bannerURL4;
	[NonSerialized]
	public string bannerTVURL1;
	[NonSerialized]
	public string bannerTVURL2;
	[NonSerialized]
	public string bannerTVURL3;
	[NonSerialized]
	public string bannerTVURL4;
	[NonSerialized]
	public string DEFAULTBANNERURL1 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.lotsoslots2017";
	[NonSerialized]
	public string DEFAULTBANNERURL2 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.wokrabbitamzfiretv";
	[NonSerialized]
	public string DEFAULTBANNERURL3 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.superspaceserpentfiretv";
	[NonSerialized]
	public string DEFAULTBANNERTVURL1 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.lotsoslots2017tv";
	[NonSerialized]
	public string DEFAULTBANNERTVURL2 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.wokrabbitamzfiretv";
	[NonSerialized]
	public string DEFAULTBANNERTVURL3 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.superspaceserpentfiretv";
	[NonSerialized]
	public string DEFAULTIMAGEURL1 = "http://promo-server.example/android/adfiles/amazon/adlos.png";
	[NonSerialized]
	public string DEFAULTIMAGEURL2 = "http://promo-server.example/android/adfiles/amazon/adwok.png";
	[NonSerialized]
	public string DEFAULTIMAGEURL3 = "http://promo-server.example/android/adfiles/amazon/adsss.png";
	[NonSerialized]
	private string DEFAULTPURCHASESKU1 = "frostyjump2coins1";
	[NonSerialized]
	private string DEFAULTPURCHASESKU2 = "frostyjump2coins2";
	[NonSerialized]
	private string DEFAULTPURCHASESKU3 = "frostyjump2coins3";
	[NonSerialized]
	private string DEFAULTPURCHASESKU4 = "frostyjump2coins4";
	[NonSerialized]
	private string DEFAULTPURCHASESKU5 = "frostyjump2coins5";
	[NonSerialized]
	private string DEFAULTPURCHASESKUSUPERCHARGE = "frostyjump2supercharge";
	[NonSerialized]
	private string DEFAULTPURCHASESKUUNLOCK = "frostyjump2unlock";
	public enum GameState
	{
		Default,
		ShowingTutorial,
		ShowingTutorial2,
		InGameplay,
		InPowerups,
		InPowerupsBoostStore,
		InPowerupsCoinsStore,
		InPowerupSuccess
	}

	public enum StoreStates
	{
		HOME,
		PAUSE,
		RESULTS
	}
	private DateTime livesTimerStart;
	private string lastLoginString;
	[NonSerialized]
	public int AdCounter;
	[NonSerialized]
	public string UserGUID;
	public static GlobalVars _instance = null;
	[NonSerialized]
	public StoreStates StoreState;
	private static bool created = false;
	public bool DEBUGEditorPurchaseSuccess;
	public static GlobalVars Instance
	{
		get
		{
			return _instance;
		}
	}

	void Awake()
	{
		FIRETV = SystemInfo.deviceModel.ToLower().Contains("aft");
		if (FIRETVDEBUG)
		{
			FIRETV = true;
		}
		if (!created)
		{
			_instance = this;
			DontDestroyOnLoad(this.gameObject);
			created = true;
		}
		else
		{
			Destroy(this.gameObject);
		}
		Promo = new List<SwitchyPromo>();
		OOLPromo = new List<SwitchyPromo>();
		ThanksPromo = new List<SwitchyPromo>();
	}

	public void SetData()
	{
		//Fix for sleepTimeout not being right on Fire Tablets
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		TotalLaunches = PlayerPrefs.GetInt("savedFirstRun"); //Used to check if it's the first run or not		
		thisAd = 0;
		if (FIRSTRUNDEBUG)
		{
			TotalLaunches = 0;
		}
		if (TotalLaunches == 0)
		{
			Debug.Log("Running for the first time!");

			Lives = StartingLives;
			TotalCoins = FreeCoins;
			Debug.Log("StartingLives = " + StartingLives + " Lives = " + Lives);
			soundsOn = true;
			musicOn = true;
			gameUnlocked = 0;
			UserGUID = Guid.NewGuid().ToString();
			TotalPlays = 0;
			Welcome = true;
			ResetTime();
			SaveData();
		}
		else
		{
			LoadData();
		}
		TotalLaunches = TotalLaunches + 1;
		PlayerPrefs.SetInt("savedFirstRun", TotalLaunches);
	}

	private void LoadData()
	{
		Lives = PlayerPrefs.GetInt("lives");
		Debug.Log("Loading Data: " + Lives);
		if (Lives < 0)
		{
			Lives = 0;
		}
		TotalCoins = PlayerPrefs.GetInt("snowflakes");
		soundsOn = PlayerPrefs.GetInt("soundsOn") != 0;
		musicOn = PlayerPrefs.GetInt("musicOn") != 0;
		AdCounter = PlayerPrefs.GetInt("AdCounter");
		HideTutorial = PlayerPrefs.GetInt("HideTutorial");
		if (gameUnlocked != 1)
		{
			gameUnlocked = PlayerPrefs.GetInt("gameUnlocked");
		}
		UserGUID = PlayerPrefs.GetString("userguid", "TEST_GUID");
		if (string.IsNullOrEmpty(UserGUID) || UserGUID == "TEST_GUID")
		{
			UserGUID = Guid.NewGuid().ToString();
		}
		PlayerName = PlayerPrefs.GetString("PlayerName", string.Empty);
		TotalPlays = PlayerPrefs.GetInt("TotalPlays");
		if (Instance.TotalPlays >= 10)
		{
			Instance.PromoStart = 3;
		}
		int savedLivesVersion = PlayerPrefs.GetInt("LivesVersion", LivesVersion);
		StartingSpeedIndex = PlayerPrefs.GetInt("StartingSpeedIndex");
		if (savedLivesVersion < LivesVersion)
		{
			Lives = StartingLives;
			SaveData();
		}

		string lastDay = PlayerPrefs.GetString("LastDay", "none");
		if (lastDay != "none")
		{
			LastDay = Convert.ToDateTime(lastDay);
		}

		string lastLogin = PlayerPrefs.GetString("LastLogin", "none");
		if (lastLogin != "none")
		{
			LastLogin = Convert.ToDateTime(lastLogin);
		}
		lastLoginString = PlayerPrefs.GetString("lastLoginString", "nope");
		if (string.IsNullOrEmpty(lastLoginString) || lastLoginString == "nope")
		{
			ResetTime();
		}
		else
		{
			livesTimerStart = Convert.ToDateTime(lastLoginString);
		}

		FreeLivesClaimed = PlayerPrefs.GetInt("FreeLivesClaimed");
		FreeLivesCheck();
	}
	public void FreeLivesCheck()
	{
		long maxSecondsWait = freeLivesMinutes * 60;
		DateTime now = DateTime.Now;
		if (freeLivesNextDay == 0)
		{
			long secondsWaited = now.Ticks - livesTimerStart.Ticks;
			secondsWaited /= TimeSpan.TicksPerSecond;
			int livesBefore = Lives;
			while (secondsWaited > maxSecondsWait)
			{
				secondsWaited -= maxSecondsWait;
				if (Lives < MaxLives)
				{
					Lives += freeLives;
					if (Lives > MaxLives)
					{
						Lives = MaxLives;
					}
				}
			}
			if (Lives < MaxLives)
			{
				livesTimerStart = DateTime.Now.AddSeconds(-secondsWaited);
				lastLoginString = livesTimerStart.ToString("G");
			}
			if (Lives > livesBefore)
			{
				SaveData();
			}
		}
		else
		{
			if (FreeLivesDayCheck() && gameUnlocked == 0)
			{
				if (Lives < MaxLives)
				{
					Lives += freeLives;
					if (Lives > MaxLives)
					{
						Lives = MaxLives;
					}
				}
				LastDay = DateTime.Today;
				string lastDayString = LastDay.ToString("G");
				PlayerPrefs.SetString("LastDay", lastDayString);
				PlayerPrefs.SetInt("lives", Lives);
				SaveData();
			}
		}
	}

	public bool FreeLivesDayCheck()
	{
		return LastDay.DayOfYear < DateTime.Today.DayOfYear || LastDay.Year < DateTime.Today.Year;
	}

	public string GetTimeLeftString(int secsLeft)
	{
		TimeSpan t = new TimeSpan(secsLeft * TimeSpan.TicksPerSecond);
		string str = t.ToString();
		int posOfDecimal = str.IndexOf('.');
		if (posOfDecimal > 0)
		{
			str = str.Substring(0, posOfDecimal);
		}
		return str;
	}

	public int getSecondsLeft()
	{
		int secsLeft = 0;
		long maxSecondsWait = freeLivesMinutes * 60;
		DateTime now = DateTime.Now;
		long secondsWaited = now.Ticks - livesTimerStart.Ticks;
		secondsWaited /= TimeSpan.TicksPerSecond;
		if (secondsWaited < maxSecondsWait)
		{
			secsLeft = (int)(maxSecondsWait - secondsWaited);
		}
		return secsLeft;
	}

	public void SaveData()
	{
		if (Lives < 0)
		{
			Lives = 0;
		}
		Debug.Log("Saving Data: " + Lives);
		PlayerPrefs.SetInt("lives", Lives);
		PlayerPrefs.SetInt("snowflakes", TotalCoins);
		PlayerPrefs.SetInt("LivesVersion", LivesVersion);
		PlayerPrefs.SetInt("soundsOn", (soundsOn) ? 1 : 0);
		PlayerPrefs.SetInt("musicOn", (musicOn) ? 1 : 0);
		PlayerPrefs.SetInt("HideTutorial", HideTutorial);
		PlayerPrefs.SetInt("gameUnlocked", gameUnlocked);
		PlayerPrefs.SetString("userguid", UserGUID);
		PlayerPrefs.SetInt("TotalPlays", TotalPlays);
		PlayerPrefs.SetInt("AdCounter", AdCounter);
		PlayerPrefs.SetInt("StartingSpeedIndex", Instance.StartingSpeedIndex);
		string lastTimeLogin = LastLogin.ToString("G");
		PlayerPrefs.SetString("LastLogin", lastTimeLogin);
		PlayerPrefs.SetString("lastLoginString", lastLoginString);
		PlayerPrefs.Save();
	}

	public string GetDataURL()
	{
		string dataURL = datafilebaseurl;
		dataURL += SERVERFOLDER;
		dataURL += datafilename;
		return dataURL;
	}

	public string GetAdminURL()
	{
		string dataURL = datafilebaseurl;
		dataURL += SERVERFOLDER;
		if (SERVERFOLDER == "debug/")
		{
			dataURL += admintestfilename;
		}
		else
		{
			dataURL += adminfilename;
		}
		return dataURL;
	}

	public event Action<int> OnLivesChange;
	private int lives = 0;
	[NonSerialized]
	public int TotalCoins;

	public int Lives
	{
		get
		{
			return lives;
		}
		set
		{
			lives = value;
			Debug.Log("Set Lives = " + lives);
			if (OnLivesChange != null)
				OnLivesChange(lives);
		}
	}

	public event Action<int> OnNotEnoughCoins;
	public void NotEnoughCoinsTrigger()
	{
		if (OnNotEnoughCoins != null)
			OnNotEnoughCoins(TotalCoins);
	}

	public event Action<GameObject, Vector3> OnStoreScroll;
	public void OnStoreScrollTrigger(GameObject target, Vector3 localPosition)
	{
		if (OnStoreScroll != null)
			OnStoreScroll(target, localPosition);
	}

	public void SubtractLives()
	{
		TotalPlays++;
		if (Lives != 0 && gameUnlocked == 0)
		{
			if (Lives == MaxLives)
			{
				ResetTime();
			}
			Lives--;
			GoogleAnalyticsController.reportGameplayScreen();
			if (Lives == 0)
			{
				string lastDayString = LastDay.ToString("G");
				PlayerPrefs.SetString("LastDay", lastDayString);
				PlayerPrefs.Save();
				GoogleAnalyticsController.reportOutOfLivesEvent();
			}
		}
		else
		{
			GoogleAnalyticsController.reportGameplayUnlockedScreen();
		}
		SaveData();
	}

	void OnApplicationPause(bool paused)
	{
	}

	public void ResetTime()
	{
		livesTimerStart = DateTime.Now;
		lastLoginString = livesTimerStart.ToString("G");
	}
	public bool CanGetFreeLives()
	{
		if (Instance.gameUnlocked == 1)
		{
			return false;
		}
		if (LastDay < DateTime.Today && FreeLivesClaimed == 0 && Lives == 0)
		{
			LastDay = DateTime.Today;
			Lives += freeLives;
			FreeLivesClaimed = 1;
			string lastDayString = LastDay.ToString("G");
			PlayerPrefs.SetString("LastDay", lastDayString);
			PlayerPrefs.SetInt("lives", Lives);
			PlayerPrefs.SetInt("FreeLivesClaimed", FreeLivesClaimed);
			PlayerPrefs.Save();
			return true;
		}
		return false;
	}

	[NonSerialized]
	public string PlayerName = string.Empty;

	public void SavePlayerName(string name)
	{
		PlayerName = name;
		PlayerPrefs.SetString("PlayerName", PlayerName);
		PlayerPrefs.Save();
	}

	public void ResetTournaments()
	{
		CurrentTournamentID = string.Empty;
		Debug.Log("GameOn ResetTournaments");
	}

	public int getTournamentsSecondsLeft(int tournamentDurationInMinutes)
	{
		int secsLeft = 0;
		long maxSecondsWait = tournamentDurationInMinutes * 60;
		DateTime now = DateTime.Now;
		long secondsWaited = now.Ticks - LastLogin.Ticks;
		secondsWaited /= TimeSpan.TicksPerSecond;
		if (secondsWaited < maxSecondsWait)
		{
			secsLeft = (int)(maxSecondsWait - secondsWaited);
		}
		return secsLeft;
	}

	public string GetTournamentTimeLeftString(long unixTime)
	{
		DateTime dt = FromUnixTime(unixTime);
		DateTime pacificTime = TimeZoneInfo.ConvertTimeFromUtc(dt, TimeZoneInfo.FindSystemTimeZoneById("America/Los_Angeles"));
		return pacificTime.ToString("MM/dd/yy hh:mm tt");
	}

	static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static DateTime FromUnixTime(long unixTime)
	{
		return epoch.AddMilliseconds(unixTime);
	}

	public static DateTime? ConvertUnixTimeStamp(string unixTimeStamp)
	{
		return new DateTime(1970, 1, 1).AddMilliseconds(Convert.ToDouble(unixTimeStamp));
	}

	public static bool IsStillTimeLeft(long endTime)
	{
		long unixTimestamp = (long)(DateTime.UtcNow.Subtract(epoch).TotalSeconds) * 1000;
		return unixTimestamp <= endTime;
	}

	public event Action<int> OnMapScroll;
	public void OnMapScrollTrigger(int localPos)
	{
		if (OnMapScroll != null)
			OnMapScroll(localPos);
	}

	public class SwitchyPromo
	{
		public string PromoImageURL = "http://promo-server.example/android/adfiles/amazon/frosty/frostypromo20180306.png";
		public string PromoClickURL = string.Empty;
		public string PromoAction = "Coins";
		public string PromoButtonText = "Buy Now";
		public string PromoSKU = "frostyjump2promo01";
		public string PromoPrice = "$1.99";
		private bool promoClaimed;
		public int PromoAmount = 4000;
		public int PromoButtonY = -200;
		public int PromoButtonWidth = 300;
		public int PromoButtonHeight = 100;
		public int PromoOn = 0;
		public int PromoButtonX = 0;

		public int PromoButtonY2 = -200;
		public int PromoButtonWidth2 = 300;
		public int PromoButtonHeight2 = 100;
		public int PromoButtonX2 = 0;

		public Texture2D PromoImage;
		public bool PromoIsLoaded;

		public SwitchyPromo()
		{
			int claimed = PlayerPrefs.GetInt("PromoClaimed", 0);
			promoClaimed = (claimed == 1);
			GlobalVars.Instance.PromoVersion = PlayerPrefs.GetInt("PromoVersion", 0);
		}

		public bool PromoClaimed
		{
			get
			{
				return promoClaimed;
			}
			set
			{
				int claimed = (value) ? 1 : 0;
				PlayerPrefs.SetInt("PromoClaimed", claimed);
				PlayerPrefs.Save();
				promoClaimed = value;
			}
		}
		public IEnumerator SavePromoImageToFile(bool getNewPromoImage, int index)
		{
			if (getNewPromoImage)
			{
				WWW www = new WWW(PromoImageURL);
				yield return www;
				// check for errors
				if (string.IsNullOrEmpty(www.error))
				{
					PromoImage = www.texture;
					byte[] bytes = PromoImage.EncodeToPNG();
					string filePath = Application.persistentDataPath + "/Promo" + index + ".png";
					File.WriteAllBytes(filePath, bytes);
				}
				www.Dispose();
			}
			else
			{
				string pathToImage = Application.persistentDataPath + "/Promo" + index + ".png";
				WWW www = new WWW("file:///" + pathToImage);
				yield return www;
				PromoImage = www.texture;
				www.Dispose();
			}
			PromoIsLoaded = true;
		}
	}

	[NonSerialized]
	public int PromoVersion;
	[NonSerialized]
	public int PromoCount;
	[NonSerialized]
	public List<SwitchyPromo> Promo;
	[NonSerialized]
	public List<SwitchyPromo> OOLPromo;
	[NonSerialized]
	public int OOLPromoIndex;
	[NonSerialized]
	public List<SwitchyPromo> ThanksPromo;
	[NonSerialized]
	public int ThanksPromoIndex;
	[NonSerialized]
	public int musicCount;

	public class ResultsBanner
	{

		public int ID;
		public string Promotion;
		public string ImageURL;
		public Texture2D BannerImage;
		private string BannerType = ".png";

		public IEnumerator GetBannerImageFromServerAndSave(int index)
		{
			WWW www = new WWW(ImageURL);
			yield return www;
			// check for errors
			if (string.IsNullOrEmpty(www.error))
			{
				BannerImage = www.texture;
			}
			www.Dispose();
		}
	}

	public class CoinsProduct
	{
		public string sku;
		public int amount;
	}

	public class CarsProducts
	{
		public int amount;
	}

	[NonSerialized]
	public int FreeLivesAmount;
	[NonSerialized]
	public int FreeLivesMinutes;
	[NonSerialized]
	public int FreeCoins;
	[NonSerialized]
	public List<ResultsBanner> ResultsBanners;
	[NonSerialized]
	public int TotalLaunches;
	[NonSerialized]
	public int TotalPlays;
	[NonSerialized]
	public int LastScore;
	[NonSerialized]
	public int BestScore;

	public class Codes
	{
		public string code = string.Empty;
		public int tries;
	}

	[NonSerialized]
	public List<Codes> CodeList;
	[NonSerialized]
	public bool ServerError;

	public enum LoadingState
	{
		AppStart,
		LoadingAdmin,
		LoadingAdminFinished,
		LoadingData,
		LoadingDataFinished,
		LoadingPromo,
		LoadingPromoFinished,
		LoadingTimeOut,
		GetIAPUser,
		GetIAPUserFinished,
		GetIAPPurchasePrices,
		GetIAPPurchasePricesFinished,
		GetIAPGetPrevious,
		GetIAPGetPreviousFinished,
		ServerAllDataFinished,
		ServerError,
		StartMenus,
		NetworkError
	}
	[NonSerialized]
	public LoadingState IsLoading;
	[NonSerialized]
	public string PriceUnlock;
	[NonSerialized]
	public string PriceTries;
	[NonSerialized]
	public string PriceDeal;
	[NonSerialized]
	public string adID;
	[NonSerialized]
	public List<CoinsProduct> CoinProducts;
	[NonSerialized]
	public List<CarsProducts> CarProducts;
	[NonSerialized]
	public Dictionary<string, string> AmazonProductList = new Dictionary<string, string>();
	[NonSerialized]
	public List<string> AmazonSkus;
	[NonSerialized]
	public string sku1 = "popthebubblescoins199";
	[NonSerialized]
	public string sku2 = "popthebubblescoins499";
	[NonSerialized]
	public string sku3 = "popthebubblescoins999";
	[NonSerialized]
	public string sku4 = "popthebubbles1999";
	[NonSerialized]
	public string sku0 = "popthebubbles1999";
	[NonSerialized]
	public string skue1 = "SRExtreme1";
	[NonSerialized]
	public string skue2 = "SRExtreme2";
	[NonSerialized]
	public string skue3 = "SRExtreme3";
	[NonSerialized]
	public string skue4 = "SRExtreme4";
	[NonSerialized]
	public string skue0 = "SRExtreme0";
	[NonSerialized]
	public bool soundsOn;
	[NonSerialized]
	public bool musicOn;
	[NonSerialized]
	public bool voicesOn;
	[NonSerialized]
	public int thisAd;
	[NonSerialized]
	public int thisCrossAd;
	[NonSerialized]
	public int thisCrossAdCounter;
	[NonSerialized]
	public int thisCrossAdStart;
	[NonSerialized]
	public int thisCrossAdEvery;
	public Image serverImage;
	[NonSerialized]
	public int bannersLoaded;
	public Texture2D DEFAULTIMAGE1;
	public Texture2D DEFAULTIMAGE2;
	public Texture2D DEFAULTIMAGE3;
	public bool HackScrollToUpgrades;
	public bool Welcome;
	[NonSerialized]
	public string PopupNoticeImageURL;
	[NonSerialized]
	public Texture2D PopupNoticeImage;
	[NonSerialized]
	public bool firstTimeShown;
	[NonSerialized]
	public string PopUpNoticeVersion = string.Empty;
	[NonSerialized]
	public int PopUpServerVersion = 1;
	[NonSerialized]
	public int StopShowingFirstTourneyPopup;

	//GameOn Data.
	[NonSerialized]
	public ulong GameOnScore;
	[NonSerialized]
	public ulong CoinsCollected;
	[NonSerialized]
	public List<TournmamentDetail> TournamentDetails;
	[NonSerialized]
	public bool DestroyTournamentList;
	[NonSerialized]
	public List<Prizes> PrizeList;
	[NonSerialized]
	public string CurrentTournamentID = string.Empty;
	[NonSerialized]
	public long duration;
	[NonSerialized]
	public string CurrentMatchID = string.Empty;
	public class TournmamentDetail
	{
		public string matchID;
		public string tournamentDetail;
	}

	public class Prizes
	{
		public string id;
		public string name;
	}

	[NonSerialized]
	public string PrizeClaimID = string.Empty;
	[NonSerialized]
	public string MatchType = string.Empty;
	[NonSerialized]
	public string ClaimedPrize = "0";

	enum Languages { ENGLISH, SPANISH, FRENCH, PORTUGUESE, NONE = -1 };
}
