/// <summary>
/// Stores four view settings behind getters and setters that do no validation.
/// </summary>
public sealed class ViewOptions
{
	private DisplayMode2 mode;

	private DetailLevel level;

	private string title;

	private bool enabled;

	/// <summary>
	/// The picker argument is not kept. Title starts null and enabled starts false until they are
	/// set.
	/// </summary>
	public ViewOptions(ColorPicker picker)
	{
		mode = DisplayMode2.Default;
		level = DetailLevel.Normal;
	}

	public DisplayMode2 GetMode()
	{
		return mode;
	}

	public void SetMode(DisplayMode2 newMode)
	{
		mode = newMode;
	}

	public DetailLevel GetLevel()
	{
		return level;
	}

	public void SetLevel(DetailLevel newLevel)
	{
		level = newLevel;
	}

	public string GetTitle()
	{
		return title;
	}

	public void SetTitle(string newTitle)
	{
		title = newTitle;
	}

	public bool GetEnabled()
	{
		return enabled;
	}

	public void SetEnabled(bool isEnabled)
	{
		enabled = isEnabled;
	}
}
