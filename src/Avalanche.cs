/*
 * A marker component with no members, used as the avalanche prefab type.
 */
using UnityEngine;

public class Avalanche : MonoBehaviour
{
}
