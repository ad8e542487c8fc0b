public class enemyClass  {

    public static string spider="spider";
    /// <summary>
    /// Field name differs from its value; lookups compare the stored string.
    /// </summary>
    public static string slam="slamzombie";
    public static string brutaldog="brutaldog";
    public static string demonhand="demonhand";
    public static string dog="dog";
    /// <summary>
    /// The tags the enemies and the enemy base carry, as butcher and bomb look them up.
    /// </summary>
    public static string[] tags = { "zombie", "brutaldog", "fourarmzombie", "doubleinfection", "doublezombie",
        "heavilyinfectedheadess2", "slimechariot", "spiderzombie", "spiderbigzombie", "wardog", "brutalzombie",
        "dragon", "kingzombie", "slime", "finalboss", "enemy", "bodyslamzombie", "demonhand", "epiczombie",
        "tankerzombie", "zombiebomber" };

}
