/// <summary>
/// Internal sealed type with no fields and only an empty constructor.
/// </summary>
sealed class EmptyHolder
{
  public EmptyHolder()
  {
  }
}
