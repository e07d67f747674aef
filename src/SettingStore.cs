/// <summary>
/// Wraps one section of a settings file: values are read and written by key, with a ValueKind
/// choosing the typed overload, and Release saves the file and ends use of the store.
/// </summary>
internal sealed class SettingStore
{
    private string section;
    private SettingsProvider settings;
    private AppContext session;
    public SettingStore(AppContext session, string section)
    {
        SetSession(session);
        this.section = section;
        settings = new SettingsProvider(GetSession().GetSettingsFile(), true);
    }

    public AppContext GetSession()
    {
        return session;
    }

    public void SetSession(AppContext value)
    {
        session = value;
    }

    public void SetValue(string key, ValueKind kind, object value)
    {
        // The value is cast to the type the kind names, so a mismatch throws InvalidCastException;
        // a kind outside the three cases writes nothing.
        switch (kind)
        {
            case ValueKind.Boolean:
                settings.SetValue(section, key, (bool)value, true);
                break;
            case ValueKind.Integer:
                settings.SetValue(section, key, (int)value, true);
                break;
            case ValueKind.Text:
                settings.SetValue(section, key, (string)value, true);
                break;
        }
    }

    public object GetValue(string key, ValueKind kind, object defaultValue)
    {
        // Stays null for a kind outside the three cases. defaultValue must match kind, and a null
        // default for Boolean or Integer throws.
        object result = null;
        switch (kind)
        {
            case ValueKind.Boolean:
                result = settings.GetValue(section, key, (bool)defaultValue);
                break;
            case ValueKind.Integer:
                result = settings.GetValue(section, key, (int)defaultValue);
                break;
            case ValueKind.Text:
                result = settings.GetValue(section, key, (string)defaultValue);
                break;
        }
        return result;
    }

    public void Release()
    {
        settings.Save();
        // After this, any GetValue or SetValue call throws, since the provider is gone.
        settings = null;
    }
}
