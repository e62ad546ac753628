/// <summary>
/// This class describes the input for the game.
/// </summary>
public class InputData
{
    public bool light;
    public bool up;
    public bool down;

    public InputData(bool light, bool up, bool down)
    {
        this.light = light;
        this.up = up;
        this.down = down;
    }

    public InputData()
    { }

    /// <summary>
    /// Combines inputs with OR; (true,false,false) + (false,true,false) gives (true,true,false).
    /// </summary>
    public static InputData operator +(InputData a, InputData b)
    {
        return new InputData(a.light || b.light, a.up || b.up, a.down || b.down);
    }
}
