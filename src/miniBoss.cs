/// <summary>
/// Names two mini-boss tags as static strings, both also found in enemyClass.tags.
/// </summary>
public class miniBoss  {

    public static string fourarmzombies="fourarmzombie";
    public static string doubleinfections="doubleinfection";
}
