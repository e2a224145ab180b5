internal class ChangeWatcher
{
}
