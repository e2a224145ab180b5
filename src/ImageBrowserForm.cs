/// <summary>
/// The list of system functions. Its body, with ImageGalleryView as base, stands next to that twin
/// in CP_UCareaListView.cs.
/// </summary>
internal partial class ImageBrowserForm
{
}
