/*
 * On start, runs brief scale and rotation punches, a move to the origin and a fade to zero.
 */
using UnityEngine;

public class iTweenWarmer : MonoBehaviour {
	// Use this for initialization
	void Start () {
		iTween.PunchScale( gameObject, new Vector3( 0.1f, 0.1f, 0.1f ), 0.1f );
		iTween.PunchRotation( gameObject, new Vector3( 0, 0, 1 ), 0.1f );

		iTween.MoveTo( gameObject, Vector3.zero, 0.1f );

		iTween.FadeTo( gameObject, 0, 0.1f );
	}
}
