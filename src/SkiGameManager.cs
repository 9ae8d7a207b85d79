/*
 * The menu's central state: a singleton whose Show properties open and close panels by setting
 * their GameObjects active, plus static flags shared with other scripts. Each panel-backed Show
 * property works on a field filled by the scene builder and throws while that field is null.
 * panduanPingbi gathers the popup flags, and lockpop undoes the pay choice lock that ItemManager
 * sets. YYBCallBackRewards saves its coins at once.
 */
using UnityEngine;

public class SkiGameManager : MonoBehaviour
{
	public static SkiGameManager Instance;

	/// <summary>
	/// The product waiting on the pay choice popup, set by ItemManager's WeChat path.
	/// </summary>
	public static string ProductIdStr = string.Empty;

	/// <summary>
	/// Seconds of play after which each online reward stage may be claimed; the native side sends them.
	/// </summary>
	public static int[] andtime = new int[] { 60, 180, 300 };

	public static bool[] andbool = new bool[3];

	/// <summary>
	/// Read by Showski2push1 to Showski2push3 and cleared by the Okski2window click.
	/// </summary>
	public static bool[] ski2pushbool = new bool[3];

	public static bool isShowYybBtn;

	public static bool isShowSurPack;

	/// <summary>
	/// Filled in Awake from the SDK's channel name.
	/// </summary>
	public static string m_publishChannelname = string.Empty;

	/// <summary>
	/// ItemManager clears it whenever a pay reply arrives.
	/// </summary>
	public bool PopupEnabled;

	/// <summary>
	/// Set together with the pay choice popup and the shop lock; lockpop clears it.
	/// </summary>
	public bool PopupOnlyEnabled;

	public bool Started;

	/// <summary>
	/// The pay method chosen: 0 none yet, 1 WeChat, 2 SMS.
	/// </summary>
	public int Wx1Sms2;

	public bool isTelecom;

	public bool isShowAd_7day;

	public bool isShowAd_online;

	public bool m_isShowAd_Exit;

	public float scorePerDistance = 1f;

	public AudioClip gameMusicClip;

	public SpawnParams[] startingAmbientSpawns;

	public Avalanche avalanchePrefab;

	public float avalancheStartDistance;

	public Camera guiCamera;

	public Renderer GiftBackground;

	public Transform DebugTips;

	public duihuanma m_duihuanma;

	public day7reward m_day7reward;

	public zaixianjl m_zaixianjl;

	public GameObject menuBarGUI;

	public GameObject buyok2;

	public GameObject activate;

	public GameObject yybCallBack;

	public GameObject yybPush;

	public GameObject maincoinpush;

	public GameObject mainonedimepush;

	public GameObject mainslopepush;

	public GameObject mainsuitpush;

	public GameObject subcoinpush;

	public GameObject subonedimepush;

	public GameObject subslopepush;

	public GameObject subsuitpush;

	public GameObject otherGamesGUI;

	public GameObject leaderboardGUI;

	public GameObject aboutGUI;

	public GUIButton focusedButton;

	public Leaderboard leaderboard;

	/// <summary>
	/// Each of these properties mirrors its panel's activeSelf, so a panel set active under an
	/// inactive parent still reads true.
	/// </summary>
	public bool Showbuyok2
	{
		get { return buyok2.activeSelf; }
		set { buyok2.SetActive(value); }
	}

	public bool ShowActivate
	{
		get { return activate.activeSelf; }
		set { activate.SetActive(value); }
	}

	public bool ShowyybCallBack
	{
		get { return yybCallBack.activeSelf; }
		set { yybCallBack.SetActive(value); }
	}

	public bool ShowyybPush
	{
		get { return yybPush.activeSelf; }
		set { yybPush.SetActive(value); }
	}

	public bool Showmaincoinpush
	{
		get { return maincoinpush.activeSelf; }
		set { maincoinpush.SetActive(value); }
	}

	public bool Showmainonedimepush
	{
		get { return mainonedimepush.activeSelf; }
		set { mainonedimepush.SetActive(value); }
	}

	public bool Showmainslopepush
	{
		get { return mainslopepush.activeSelf; }
		set { mainslopepush.SetActive(value); }
	}

	public bool Showmainsuitpush
	{
		get { return mainsuitpush.activeSelf; }
		set { mainsuitpush.SetActive(value); }
	}

	public bool Showsubcoinpush
	{
		get { return subcoinpush.activeSelf; }
		set { subcoinpush.SetActive(value); }
	}

	public bool Showsubonedimepush
	{
		get { return subonedimepush.activeSelf; }
		set { subonedimepush.SetActive(value); }
	}

	public bool Showsubslopepush
	{
		get { return subslopepush.activeSelf; }
		set { subslopepush.SetActive(value); }
	}

	public bool Showsubsuitpush
	{
		get { return subsuitpush.activeSelf; }
		set { subsuitpush.SetActive(value); }
	}

	public bool ShowOtherGamesGUI
	{
		get { return otherGamesGUI.activeSelf; }
		set { otherGamesGUI.SetActive(value); }
	}

	public bool ShowLeaderboardGUI
	{
		get { return leaderboardGUI.activeSelf; }
		set { leaderboardGUI.SetActive(value); }
	}

	public bool ShowAboutGUI
	{
		get { return aboutGUI.activeSelf; }
		set { aboutGUI.SetActive(value); }
	}

	/// <summary>
	/// Read-only views of ski2pushbool slots 0 to 2.
	/// </summary>
	public bool Showski2push1
	{
		get { return ski2pushbool[0]; }
	}

	public bool Showski2push2
	{
		get { return ski2pushbool[1]; }
	}

	public bool Showski2push3
	{
		get { return ski2pushbool[2]; }
	}

	public string ski2downUrl
	{
		get { return Okski2window.url; }
	}

	private void Awake()
	{
		Instance = this;
		m_publishChannelname = Yodo1AndroidNewSDK.getChannelName();
	}

	/// <summary>
	/// True while a popup blocks the menu.
	/// </summary>
	public bool panduanPingbi()
	{
		return PopupEnabled || PopupOnlyEnabled || Gift_Button.isshowing || day7button.day7IsShow || zaixianjlbutton.zaixianIsShow || duihuanma.m_isShowing;
	}

	public bool menuBar()
	{
		return menuBarGUI.activeSelf;
	}

	public void SetLeaderboard(string leaderboardId)
	{
		// Each call replaces the leaderboard with a new instance before loading it.
		leaderboard = new Leaderboard();
		leaderboard.Load(leaderboardId);
	}

	public void Reset()
	{
		Started = false;
	}

	public void ChangeFocusedButton(GUIButton button)
	{
		focusedButton = button;
	}

	public void lockpop()
	{
		// Undoes the pay choice lock: clears the popup flag and re-enables the shop's buttons.
		PopupOnlyEnabled = false;
		GUIShop.Instance.Unlockshop();
	}

	public void SendUmengEventGem(string eventId, int count)
	{
		// The count goes to the SDK as a decimal string.
		Yodo1AndroidNewSDK.EventWithJson(eventId, count.ToString());
	}

	public void UpdateButtonPulsing(Transform node, float speed, float amount)
	{
		// The scale swings between 1 - amount and 1 + amount; with amount 0.1 and speed 2 it is
		// 1.1 at time π/4 and back to 1 at π/2.
		node.localScale = Vector3.one * (1 + amount * Mathf.Sin(Time.time * speed));
	}

	public void YYBCallBackRewards(int coins)
	{
		// The coins are saved before the callback panel is shown.
		GameState.IncrementCoinCount(coins);
		GameState.Save();
		ShowyybCallBack = true;
	}
}
