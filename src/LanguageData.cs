/// <summary>
/// One language: its name, the three hint texture paths (Hint1 to Hint3) and the words of the
/// panels (Hint4 to Hint9).
/// </summary>
public class LanguageData
{
    public string Name;
    public string Hint1;
    public string Hint2;
    public string Hint3;
    public string Hint4;
    public string Hint5;
    public string Hint6;
    public string Hint7;
    public string Hint8;
    public string Hint9;
}
