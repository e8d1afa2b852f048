using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the language table (ids 2001 to 2010) from Resources/Config in Awake.
/// </summary>
public class LanguageManager : MonoBehaviour
{
    public static LanguageManager _instand;
    private Dictionary<int, string[]> languageInfo;

    void Awake()
    {
        _instand = this;
        languageInfo = CustomManager.ReadTable("Config/LanguageInfo");
    }

    // Columns: Id, Name, Hint1 to Hint9.
    public void ReadCustomInfo(int id, LanguageData data)
    {
        string[] row = languageInfo[id];
        data.Name = row[1];
        data.Hint1 = row[2];
        data.Hint2 = row[3];
        data.Hint3 = row[4];
        data.Hint4 = row[5];
        data.Hint5 = row[6];
        data.Hint6 = row[7];
        data.Hint7 = row[8];
        data.Hint8 = row[9];
        data.Hint9 = row[10];
    }
}
