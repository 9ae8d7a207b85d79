/*
 * The constructor parses the whole file once into a list of rows, and NextRow and the Read methods
 * then walk it with a row cursor and a field cursor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>
/// Reads comma separated rows; quoted fields may hold commas, quotes ("") and line breaks. A missing
/// file reads as no rows.
/// </summary>
public class CSVReader : IDisposable
{
	private List<List<string>> m_rows = new List<List<string>>();

	/// <summary>
	/// Starts before the first row, so the first NextRow lands on row 0; hasHeader sets it to 0, so
	/// the first NextRow skips to row 1.
	/// </summary>
	private int m_row = -1;

	private int m_field;

	public CSVReader(string filename, bool hasHeader)
	{
		if (File.Exists(filename))
		{
			Parse(File.ReadAllText(filename));
		}
		if (hasHeader)
		{
			m_row = 0;
		}
	}

	public bool NextRow()
	{
		m_row++;
		m_field = 0;
		return m_row < m_rows.Count;
	}

	public string ReadString()
	{
		return m_rows[m_row][m_field++];
	}

	public float ReadFloat()
	{
		return float.Parse(ReadString(), CultureInfo.InvariantCulture);
	}

	public int ReadInt()
	{
		return int.Parse(ReadString(), CultureInfo.InvariantCulture);
	}

	public void Dispose()
	{
	}

	private void Parse(string text)
	{
		List<string> row = new List<string>();
		StringBuilder field = new StringBuilder();
		bool quoted = false;
		// Runs one step past the end with a sentinel newline, so the last row is kept even when
		// the text has no final line break.
		for (int i = 0; i <= text.Length; i++)
		{
			char c = i < text.Length ? text[i] : '\n';
			// Inside quotes a doubled quote adds one quote and skips the second, while a lone
			// quote toggles quoting; for example, a,"b,c" gives the fields a and b,c.
			if (quoted && c == '"' && i + 1 < text.Length && text[i + 1] == '"')
			{
				field.Append(c);
				i++;
			}
			else if (c == '"')
			{
				quoted = !quoted;
			}
			else if (quoted || (c != ',' && c != '\n' && c != '\r'))
			{
				field.Append(c);
			}
			else if (c != '\r')
			{
				row.Add(field.ToString());
				field.Clear();
				if (c == '\n')
				{
					// A row made of one empty field, that is a blank line, is skipped.
					if (row.Count > 1 || row[0].Length > 0)
					{
						m_rows.Add(row);
					}
					row = new List<string>();
				}
			}
		}
	}
}
