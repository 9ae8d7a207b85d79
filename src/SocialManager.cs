/*
 * Signs the local user in on Start and only logs the result; SubmitScore passes the score, board
 * id and callback straight to Social.ReportScore.
 */
using System;
using UnityEngine;

public class SocialManager : MonoBehaviour
{
	public static SocialManager Instance;

	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		Social.localUser.Authenticate(delegate(bool success)
		{
			Debug.Log("Social sign-in: " + success);
		});
	}

	public void SubmitScore(string leaderboardId, int score, Action<bool> callback)
	{
		Social.ReportScore(score, leaderboardId, callback);
	}
}
