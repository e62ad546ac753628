// Stand-in for the Soomla store: a pack of currency (the game has none).
namespace Soomla.Store;

public class VirtualCurrencyPack
{
}
