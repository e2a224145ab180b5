public class DocumentModel
{
}
