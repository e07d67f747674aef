/*
 * Keeps key/value pairs as single strings of key, the ResourceStrings.ye(1574674944) separator and
 * value, in insertion order; lookups scan the list, and ToText and Load turn it into
 * newline-separated text and back.
 */
using System;
using System.Collections;

internal sealed class KeyValueStore
{
	/// <summary>
	/// Each element is one combined string; IndexOf returns the first match, so later duplicates
	/// added by Load are never read.
	/// </summary>
	private ArrayList entries;
	public KeyValueStore()
	{
		this.entries = new ArrayList();
	}

	public void Clear()
	{
		this.entries.Clear();
	}

	public string GetValue(string key)
	{
		string result = string.Empty;
		int index = this.IndexOf(key);
		if (index != -1)
		{
			result = this.entries[index].ToString();
			// For key "a" and value "b", the stored "a"+separator+"b" is cut after the key and
			// separator, which returns "b".
			result = result.Substring(key.Length + ResourceStrings.ye(1574674944).Length);
		}
		return result;
	}

	public void SetValue(string key, string value)
	{
		int index = this.IndexOf(key);
		if (index == -1)
		{
			this.entries.Add(key + ResourceStrings.ye(1574674944) + value);
			return;
		}
		this.entries[index] = key + ResourceStrings.ye(1574674944) + value;
	}

	public int IndexOf(string key)
	{
		int result = -1;
		int index = 0;
		foreach (string text in this.entries)
		{
			if (text.Length > key.Length && text.StartsWith(key + ResourceStrings.ye(1574674944)))
			{
				result = index;
				break;
			}
			index++;
		}
		return result;
	}

	public string ToText()
	{
		string result = string.Empty;
		foreach (string current in this.entries)
		{
			result = result + current + Environment.NewLine;
		}
		return result;
	}

	public void Load(string text)
	{
		this.Clear();
		string[] separator = new string[]
		{
			Environment.NewLine
		};
		string[] lines = text.Split(separator, StringSplitOptions.RemoveEmptyEntries);
		foreach (string line in lines)
		{
			this.entries.Add(line);
		}
	}
}
