public sealed class PlaceholderType
{
              public PlaceholderType()
              {
              }
}
