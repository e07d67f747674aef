/*
 * Answers the current user's name and rights from the "Rights" settings section, with a new
 * SettingStore made for each read. GetRight reads the right's stored integer, with Success as the
 * default, and casts it to ResultCode. HasRight and the lettered methods build on GetRight.
 */
using System;

/// <summary>
/// The user's rights, read from the "Rights" section of the settings: an absent right is granted,
/// 0 refuses it.
/// </summary>
internal sealed class UserRights
{
    private AppContext context;

    public UserRights(AppContext context)
    {
        this.context = context;
    }

    public string GetUserName()
    {
        // Falls back to Environment.UserName, the account running the process, when no User entry
        // is stored.
        return (string)new SettingStore(this.context, "Rights").GetValue("User", ValueKind.Text, Environment.UserName);
    }

    public ResultCode GetRight(string right)
    {
        // Any stored integer is cast as it is: 5 becomes a ResultCode with no named member, which
        // HasRight counts as granted but which is not equal to Success.
        return (ResultCode)(int)new SettingStore(this.context, "Rights").GetValue(right, ValueKind.Integer, (int)ResultCode.Success);
    }

    public bool HasRight(string right)
    {
        // Compares with Refused, not Success, so only a stored 0 refuses.
        return this.GetRight(right) != ResultCode.Refused;
    }

    /// <summary>
    /// Each lettered method below asks for the right whose key is its own method name.
    /// </summary>
    public ResultCode aap()
    {
        return this.GetRight("aap");
    }

    public ResultCode aar()
    {
        return this.GetRight("aar");
    }

    public ResultCode aas()
    {
        return this.GetRight("aas");
    }

    public ResultCode aat()
    {
        return this.GetRight("aat");
    }

    public ResultCode aau()
    {
        return this.GetRight("aau");
    }

    public ResultCode aav()
    {
        return this.GetRight("aav");
    }

    public ResultCode aaw()
    {
        return this.GetRight("aaw");
    }

    public ResultCode aax()
    {
        return this.GetRight("aax");
    }

    public ResultCode aay()
    {
        return this.GetRight("aay");
    }

    public ResultCode aaz()
    {
        return this.GetRight("aaz");
    }

    public ResultCode aba()
    {
        return this.GetRight("aba");
    }

    public ResultCode abb()
    {
        return this.GetRight("abb");
    }

    public ResultCode abc()
    {
        return this.GetRight("abc");
    }

    public ResultCode abh()
    {
        return this.GetRight("abh");
    }

    public ResultCode abi()
    {
        return this.GetRight("abi");
    }

    public ResultCode abj()
    {
        return this.GetRight("abj");
    }

    public ResultCode abk()
    {
        return this.GetRight("abk");
    }

    public ResultCode abl()
    {
        return this.GetRight("abl");
    }

    public ResultCode abm()
    {
        return this.GetRight("abm");
    }

    public ResultCode abn()
    {
        return this.GetRight("abn");
    }

    public ResultCode biq()
    {
        return this.GetRight("biq");
    }

    public ResultCode biv()
    {
        return this.GetRight("biv");
    }
}
