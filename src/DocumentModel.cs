/// <summary>
/// The document a floating panel or a sticky note is tied to. The forms only keep it for their
/// owner (FloatingPanelForm.GetHostContext, RichNoteForm.GetDocumentModel); it has no members.
/// </summary>
internal class DocumentModel
{
}
