/*
 * Places and shows or hides a GUI object using one of several serialized per-platform states.
 * GetState returns the gamestick entry, which UpdateState applies on Start and on each enable.
 */
using UnityEngine;

public class GUIConfigState : MonoBehaviour
{
	[System.Serializable]
	public class GUIState
	{
		public bool isVisible = true;

		public Vector3 localOffset = Vector3.zero;
	}

	public GUIState standalone;

	public GUIState iOS;

	public GUIState android;

	public GUIState storeAmazon;

	public GUIState storeNook;

	public GUIState gamestick;

	public GUIState ouya;

	private GUIState cachedState;

	private GUIToggleButton toggleButton;

	private Vector3 initialPosition = Vector3.zero;

	public bool IsVisible
	{
		get
		{
			return GetState().isVisible;
		}
	}

	public Vector3 LocalOffset
	{
		get
		{
			return GetState().localOffset;
		}
	}

	private void Awake()
	{
		// Captured before OnEnable and Start apply offsets, so repeated updates don't stack:
		// initial (0,2,0) plus offset (1,0,0) gives (1,2,0) every time.
		initialPosition = base.transform.localPosition;
		toggleButton = GetComponent<GUIToggleButton>();
	}

	private void Start()
	{
		UpdateState();
	}

	private void OnEnable()
	{
		UpdateState();
	}

	private GUIState GetState()
	{
        return gamestick;
	}

	public void UpdateState()
	{
		GUIState state = GetState();
		base.transform.localPosition = initialPosition + state.localOffset;
		// With a toggle button present, isVisible is ignored: the button is disabled and both
		// sprites are hidden.
		if (toggleButton != null)
		{
			toggleButton.enabled = false;
			toggleButton.activeSprite.SetActive(false);
			toggleButton.inactiveSprite.SetActive(false);
		}
		else
		{
			base.gameObject.SetActive(state.isVisible);
		}
	}
}
