namespace gardelor
{
    /// <summary>
    /// The program's named resource strings; the texts themselves are not in the repository, so
    /// each gives a placeholder made from its name.
    /// </summary>
    internal static class Resources
    {
        internal static string Caption_EditTypeImageForm
        {
            get { return "_Caption_EditTypeImageForm"; }
        }

        internal static string Message_InputImage
        {
            get { return "_Message_InputImage"; }
        }

        internal static string Message_InputTypeName
        {
            get { return "_Message_InputTypeName"; }
        }
    }
}
