/*
 * Event data carrying one path, set internally and read through GetPath.
 */
using System;

public sealed class PathEventArgs : System.EventArgs
{
	internal string path;

	public PathEventArgs()
	{
	}

	public string GetPath()
	{
		return this.path;
	}
}
