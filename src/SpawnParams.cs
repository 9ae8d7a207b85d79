/*
 * Names a prefab to spawn and a radius, which defaults to 1.
 */
using UnityEngine;

public class SpawnParams : MonoBehaviour
{
	public GameObject prefab;

	public float radius = 1f;
}
