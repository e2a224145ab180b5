using System.Windows.Forms;

/// <summary>
/// A button that shows a picture, such as DifferenceForm's calculator button; Button has all it
/// needs. GradationButton is not it: that class paints its own face over Image.
/// </summary>
internal class ImageButton : Button
{
}
