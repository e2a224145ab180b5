/// <summary>
/// Stores a float threshold starting at 15 and a DisplayMode3 mode starting at underlying value 1,
/// read and replaced through setters without validation.
/// </summary>
internal sealed class DisplaySettings
{
	private float threshold;

	private DisplayMode3 mode;

	public DisplaySettings()
	{
		threshold = 15f;
		mode = (DisplayMode3)1;
	}

	public float GetThreshold()
	{
		return threshold;
	}

	public void SetThreshold(float value)
	{
		threshold = value;
	}

	public DisplayMode3 GetMode()
	{
		return mode;
	}

	public void SetMode(DisplayMode3 value)
	{
		mode = value;
	}
}
