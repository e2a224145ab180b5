/*
 * Declares an empty class with only a default constructor and no state.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
internal sealed class GridPlaceholder
{
	public GridPlaceholder()
	{
	}
}
