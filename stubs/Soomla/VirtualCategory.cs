// Stand-in for the Soomla store: a category of goods (the game has none).
namespace Soomla.Store;

public class VirtualCategory
{
}
