/// <summary>
/// The sounds the scripts play through AudioManager.PlaySound; each indexes AudioManager.clips.
/// </summary>
public enum AudioSound
{
    win,
    die,
    No
}
