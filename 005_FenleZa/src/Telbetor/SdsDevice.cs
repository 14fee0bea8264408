namespace Telbetor
{
}
