/*
 * Static entry points that each log a label and pass a wall type code to showAdWall. showAdWall
 * and costGold have empty bodies, so each show call's only effect is its log line.
 */
using UnityEngine;

public class AdWallManager : MonoBehaviour
{
	/// <summary>
	/// Type codes 0 to 4, one for each show method, are what showAdWall receives.
	/// </summary>
	private static int ADWALL_IMMOB = 0;

	private static int ADWALL_DIANRU = 1;
	
	private static int ADWALL_ADER = 2;

	private static int ADWALL_YOUMI = 3;

	private static int ADWALL_DM = 4;

	public void Start()
	{
		// Passing the component keeps its GameObject alive across scene loads.
		Object.DontDestroyOnLoad(this);
	}

	public static void showImmob()
	{
		Debug.Log("show immob");
		showAdWall(AdWallManager.ADWALL_IMMOB);
	}

	public static void showDianRu()
	{
		Debug.Log("show dianru");
		showAdWall(ADWALL_DIANRU);
	}
	
	public static void showAder()
	{
		Debug.Log("show ader");
		showAdWall(AdWallManager.ADWALL_ADER);
	}

	public static void showYoumi()
	{
		Debug.Log("show youmi");
		showAdWall(AdWallManager.ADWALL_YOUMI);
	}

	public static void showDM()
	{
		Debug.Log("show DM");
		showAdWall(AdWallManager.ADWALL_DM);
	}

	public static void costGold()
	{
	}

	private static void showAdWall(int type)
	{
	}
}
