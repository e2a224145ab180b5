/// <summary>
/// Holds three separate strings that start empty and are read or replaced only through matching get
/// and set methods.
/// </summary>
internal sealed class TextHolder3
{
    private string firstText;
    private string secondText;
    private string thirdText;

    internal TextHolder3()
    {
        firstText = string.Empty;
        secondText = string.Empty;
        thirdText = string.Empty;
    }

    public string GetFirstText() { return firstText; }
    /// <summary>
    /// Setters store the value as given, null included, touching no other field.
    /// </summary>
    public void SetFirstText(string value) { firstText = value; }
    public string GetSecondText() { return secondText; }
    public void SetSecondText(string value) { secondText = value; }
    public string GetThirdText() { return thirdText; }
    public void SetThirdText(string value) { thirdText = value; }
}
