public class enemyClass  {

    public static string spider="spider";
    /// <summary>
    /// Field name differs from its value; lookups compare the stored string.
    /// </summary>
    public static string slam="slamzombie";
    public static string brutaldog="brutaldog";
    public static string demonhand="demonhand";
    public static string dog="dog";

}
