using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Locale
{
	private Dictionary<string, string> m_strings = new Dictionary<string, string>();

	/// <summary>
	/// Reads the rows key,text of a file under StreamingAssets.
	/// </summary>
	public Locale(string filename)
	{
		using (CSVReader reader = new CSVReader(Path.Combine(Application.streamingAssetsPath, filename), true))
		{
			while (reader.NextRow())
			{
				string key = reader.ReadString();
				m_strings[key] = reader.ReadString();
			}
		}
	}

	/// <summary>
	/// A key with no text is returned as it is.
	/// </summary>
	public string GetLocalisedString(string key)
	{
		string text;
		return m_strings.TryGetValue(key, out text) ? text : key;
	}
}
