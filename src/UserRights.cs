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

    public string aam()
    {
        return (string)new SettingStore(this.context, "Rights").GetValue("User", ValueKind.Text, Environment.UserName);
    }

    public ResultCode bis(string right)
    {
        return (ResultCode)(int)new SettingStore(this.context, "Rights").GetValue(right, ValueKind.Integer, (int)ResultCode.Success);
    }

    public bool bit(string right)
    {
        return this.bis(right) != ResultCode.Refused;
    }

    public ResultCode aap()
    {
        return this.bis("aap");
    }

    public ResultCode aar()
    {
        return this.bis("aar");
    }

    public ResultCode aas()
    {
        return this.bis("aas");
    }

    public ResultCode aat()
    {
        return this.bis("aat");
    }

    public ResultCode aau()
    {
        return this.bis("aau");
    }

    public ResultCode aav()
    {
        return this.bis("aav");
    }

    public ResultCode aaw()
    {
        return this.bis("aaw");
    }

    public ResultCode aax()
    {
        return this.bis("aax");
    }

    public ResultCode aay()
    {
        return this.bis("aay");
    }

    public ResultCode aaz()
    {
        return this.bis("aaz");
    }

    public ResultCode aba()
    {
        return this.bis("aba");
    }

    public ResultCode abb()
    {
        return this.bis("abb");
    }

    public ResultCode abc()
    {
        return this.bis("abc");
    }

    public ResultCode abh()
    {
        return this.bis("abh");
    }

    public ResultCode abi()
    {
        return this.bis("abi");
    }

    public ResultCode abj()
    {
        return this.bis("abj");
    }

    public ResultCode abk()
    {
        return this.bis("abk");
    }

    public ResultCode abl()
    {
        return this.bis("abl");
    }

    public ResultCode abm()
    {
        return this.bis("abm");
    }

    public ResultCode abn()
    {
        return this.bis("abn");
    }

    public ResultCode biq()
    {
        return this.bis("biq");
    }

    public ResultCode biv()
    {
        return this.bis("biv");
    }
}
