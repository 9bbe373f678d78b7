/// <summary>
/// The highest unlocked level.
/// </summary>
public class Preferences
{
    public static Preferences Instance = new Preferences();
    public int Level;
}
