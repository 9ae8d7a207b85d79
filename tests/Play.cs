using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Starts the game afresh from level 0, as the host does, with a save folder of its own, and sends
/// the engine's input; the log is kept.
/// </summary>
public static class Play
{
	public static StringWriter Log;

	public static SkiGameManager Game
	{
		get { return SkiGameManager.Instance; }
	}

	public static string Text
	{
		get { return Log.ToString(); }
	}

	public static int Today
	{
		get { return (int)(DateTime.Today.Ticks / TimeSpan.TicksPerDay); }
	}

	/// <summary>
	/// before runs once the save folder is new, before level 0 loads.
	/// </summary>
	public static void Start(Action before = null)
	{
		foreach (GameObject gameObject in Object.FindObjectsOfType(typeof(GameObject)))
		{
			if (gameObject.transform.parent == null)
			{
				Object.Destroy(gameObject);
			}
		}
		typeof(Player).GetField("OnPlayerHardLanding", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "ski-tests", Guid.NewGuid().ToString("N"));
		Gift_Button.isshowing = day7button.day7IsShow = zaixianjlbutton.zaixianIsShow = duihuanma.m_isShowing = false;
		Array.Clear(SkiGameManager.ski2pushbool);
		Yodo1U3dPayment.paidForTest = Social.localUser.authenticated = Social.reportFailsForTest = false;
		Yodo1U3dUtils.publishChannelCode = string.Empty;
		Yodo1U3dUtils.onlineParams.Clear();
		if (before != null)
		{
			before();
		}
		Log = new StringWriter();
		Console.SetOut(Log);
		Scenes.Start();
	}

	public static void Click(string name)
	{
		GameObject.Find(name).SendMessage("OnMouseUpAsButton");
		Application.RunFrame();
	}

	public static void Send(string method, string arg)
	{
		GameObject.Find("duihuanmares").SendMessage(method, arg);
		Application.RunFrame();
	}

	public static void Land(GameObject player, float speed)
	{
		player.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, -speed, 0) });
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Application.RunFrame();
		}
	}
}
