/*
 * Holds an INI-style file in memory as a map from section name to KeyValueStore. The constructor
 * splits the file at [name] lines and loads each block of lines into that section's store; lines
 * before the first header belong to the section with the empty name. The typed GetValue overloads
 * go through the string one and fall back to their default whenever the text is absent or does not
 * parse. The typed SetValue overloads format the value and go through the string one.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>
/// An INI file whose sections are KeyValueStore instances. Reads come from the copy loaded when
/// the provider is made; a write with save set writes the whole file at once.
/// </summary>
internal sealed class SettingsProvider
{
    private string path;
    private Dictionary<string, KeyValueStore> sections = new Dictionary<string, KeyValueStore>();

    public SettingsProvider(string path, bool load)
    {
        this.path = path;
        // With load false or no file, the provider starts empty, and the first Save creates the
        // file.
        if (load && File.Exists(path))
        {
            string section = string.Empty;
            StringBuilder text = new StringBuilder();
            foreach (string line in File.ReadAllLines(path))
            {
                // Headers are not trimmed, so " [a]" is body text; "[Rights]" gives the section
                // name Rights, and "[]" names the same empty section as the lines before any
                // header.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // The lines gathered so far belong to the previous section, so they are loaded
                    // before the name changes. The tests show Load replacing a store's earlier
                    // entries, so if a section name repeats, only its last block survives.
                    this.Section(section).Load(text.ToString());
                    section = line.Substring(1, line.Length - 2);
                    text.Clear();
                }
                else
                {
                    text.AppendLine(line);
                }
            }
            // Loads the lines after the last header.
            this.Section(section).Load(text.ToString());
        }
    }

    /// <summary>
    /// Creates missing sections on demand, which is how SetValue adds a new section.
    /// </summary>
    private KeyValueStore Section(string name)
    {
        KeyValueStore store;
        if (!this.sections.TryGetValue(name, out store))
        {
            store = new KeyValueStore();
            this.sections.Add(name, store);
        }
        return store;
    }

    public string GetValue(string section, string key, string defaultValue)
    {
        KeyValueStore store;
        // IndexOf tells an absent key from one stored with empty text; the latter returns ""
        // rather than the default.
        if (!this.sections.TryGetValue(section, out store) || store.IndexOf(key) == -1)
        {
            return defaultValue;
        }
        return store.GetValue(key);
    }

    public bool GetValue(string section, string key, bool defaultValue)
    {
        bool result;
        // A null fallback makes an absent key fail TryParse; text such as "1" or "yes" also fails
        // and gives the default.
        return bool.TryParse(this.GetValue(section, key, (string)null), out result) ? result : defaultValue;
    }

    public int GetValue(string section, string key, int defaultValue)
    {
        int result;
        return int.TryParse(this.GetValue(section, key, (string)null), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
    }

    public void SetValue(string section, string key, string value, bool save)
    {
        this.Section(section).SetValue(key, value);
        if (save)
        {
            this.Save();
        }
    }

    public void SetValue(string section, string key, bool value, bool save)
    {
        this.SetValue(section, key, value.ToString(), save);
    }

    public void SetValue(string section, string key, int value, bool save)
    {
        // Invariant formatting matches the invariant parse in the int GetValue.
        this.SetValue(section, key, value.ToString(CultureInfo.InvariantCulture), save);
    }

    public void Save()
    {
        StringBuilder text = new StringBuilder();
        foreach (KeyValuePair<string, KeyValueStore> section in this.sections)
        {
            string entries = section.Value.ToText();
            // Sections whose store gives no text are left out, so the empty-named section is
            // written only if it holds entries.
            if (entries.Length > 0)
            {
                text.AppendLine("[" + section.Key + "]");
                text.Append(entries);
            }
        }
        File.WriteAllText(this.path, text.ToString());
    }
}
