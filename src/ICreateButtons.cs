/// <summary>
/// Marks a script that creates the list buttons; nothing calls through it.
/// </summary>
public interface ICreateButtons
{
}
