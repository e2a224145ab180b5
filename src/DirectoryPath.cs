/// <summary>
/// Wraps one path string, which only the internal constructor sets.
/// </summary>
public sealed class DirectoryPath
{
	private string path;

	public DirectoryPath()
	{
	}

	internal DirectoryPath(string value)
	{
		this.path = value;
	}
}
