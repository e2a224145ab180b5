/// <summary>
/// Public sealed type with no fields and only an empty constructor.
/// </summary>
public sealed class EmptyMarker
{
  public EmptyMarker()
  {
  }
}
