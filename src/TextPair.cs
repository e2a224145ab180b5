/// <summary>
/// Two texts kept in a tree node's Tag: the primary one (the node's key) and the secondary one
/// (its comment, path or content). Both start as empty strings.
/// </summary>
internal sealed class TextPair
{
    private string primary = string.Empty;
    private string secondary = string.Empty;

    public string GetPrimary()
    {
        return this.primary;
    }

    public void SetPrimary(string value)
    {
        this.primary = value;
    }

    public string GetSecondary()
    {
        return this.secondary;
    }

    public void SetSecondary(string value)
    {
        this.secondary = value;
    }
}
