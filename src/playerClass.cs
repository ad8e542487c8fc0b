/// <summary>
/// Six player class names as non-readonly static strings; none of them appears among
/// enemyClass.tags.
/// </summary>
public class playerClass  {
    public static string generals="general";
    public static string gunners="gunner";
    public static string butchers="butcher";
    public static string bombs="bomb";
    public static string tankers="tanker";
    public static string sunflowers="sunflower";
}
