/// <summary>
/// Base of the studio's components.
/// </summary>
public class TorriMexBehaviour : PlayMotionBehaviour
{
}
