/*
 * On Awake it becomes Instance and loads its strings from locale.csv.
 */
using UnityEngine;

public class LocaleManager : MonoBehaviour
{
	public static LocaleManager Instance;

	public Locale locale;

	private void Awake()
	{
		Instance = this;
		locale = new Locale("locale.csv");
	}
}
