/// <summary>
/// Requires implementers to supply parameterless pause and resume methods; the interface itself
/// enforces no call order.
/// </summary>
public interface Pausable{
	void pause();
	void resume();
}
