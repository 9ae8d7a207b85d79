/*
 * A collision whose relative speed is at least hardLandingSpeed raises the static event; for
 * example, a speed of 12 against the default 10 fires it.
 */
using System;
using UnityEngine;

public class Player : MonoBehaviour
{
	public static event Action<Player> OnPlayerHardLanding;

	public float hardLandingSpeed = 10f;

	private void OnCollisionEnter(Collision collision)
	{
		if (collision.relativeVelocity.magnitude >= hardLandingSpeed && OnPlayerHardLanding != null)
		{
			OnPlayerHardLanding(this);
		}
	}
}
