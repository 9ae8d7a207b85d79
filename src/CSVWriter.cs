/*
 * Builds all the text in memory, with the header as the first row, and nothing touches the disk
 * until Dispose replaces the whole file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>
/// Writes comma separated rows to filename when disposed; a field with a comma, quote or line break
/// is quoted.
/// </summary>
public class CSVWriter : IDisposable
{
	private string m_filename;

	private StringBuilder m_text = new StringBuilder();

	/// <summary>
	/// True once the current row has a field, so the next field gets a leading comma; EndRow clears
	/// it.
	/// </summary>
	private bool m_rowStarted;

	public CSVWriter(string filename, string[] header)
	{
		m_filename = filename;
		foreach (string column in header)
		{
			WriteString(column);
		}
		EndRow();
	}

	public void WriteString(string value)
	{
		if (m_rowStarted)
		{
			m_text.Append(',');
		}
		m_rowStarted = true;
		// Quotes are doubled inside the wrapping quotes, so a"b becomes "a""b"; a null value
		// throws here.
		if (value.IndexOfAny(new char[] { ',', '"', '\n', '\r' }) >= 0)
		{
			value = "\"" + value.Replace("\"", "\"\"") + "\"";
		}
		m_text.Append(value);
	}

	public void WriteFloat(float value)
	{
		WriteString(value.ToString(CultureInfo.InvariantCulture));
	}

	public void WriteInt(int value)
	{
		WriteString(value.ToString(CultureInfo.InvariantCulture));
	}

	public void EndRow()
	{
		m_text.Append('\n');
		m_rowStarted = false;
	}

	public void Dispose()
	{
		File.WriteAllText(m_filename, m_text.ToString());
	}
}
