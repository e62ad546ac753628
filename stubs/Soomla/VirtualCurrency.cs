// Stand-in for the Soomla store: a currency of the game (the game has none).
namespace Soomla.Store;

public class VirtualCurrency
{
}
