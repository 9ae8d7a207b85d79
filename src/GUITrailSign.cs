/*
 * Declares a subclass of GUITitleSign that adds no members or behavior of its own.
 */
using UnityEngine;

public class GUITrailSign : GUITitleSign {

}
