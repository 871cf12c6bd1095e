public class Preferences
{
    public static readonly Preferences Instance = new Preferences();

    // The mission to play, 1 for the first.
    public int Level = 1;
}
