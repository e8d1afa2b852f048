using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the level table and the road block names from Resources/Config in Awake.
/// </summary>
public class CustomManager : MonoBehaviour
{
    public static CustomManager _instand;
    // Names under Resources/RoadBlock; index 0 is the start block.
    public List<string> resNameTotol = new List<string>();
    private Dictionary<int, string[]> customInfo;

    void Awake()
    {
        _instand = this;
        customInfo = ReadTable("Config/CustomInfo");
        TextAsset roadBlockList = Resources.Load("Config/RoadBlockList") as TextAsset;
        resNameTotol.AddRange(roadBlockList.text.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
    }

    /// <summary>
    /// Rows of a comma separated table by the Id in their first column; the header row is skipped.
    /// </summary>
    public static Dictionary<int, string[]> ReadTable(string path)
    {
        TextAsset table = Resources.Load(path) as TextAsset;
        string[] lines = table.text.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
        Dictionary<int, string[]> rows = new Dictionary<int, string[]>();
        for (int i = 1; i < lines.Length; i++)
        {
            string[] row = lines[i].Split(',');
            rows.Add(int.Parse(row[0]), row);
        }
        return rows;
    }

    // Columns: Id, Level, RandomI, RandomJ, NeedCompleteDis, Reward.
    public void ReadCustomInfo(int id, CustomData data)
    {
        string[] row = customInfo[id];
        data.Id = id;
        data.Level = int.Parse(row[1]);
        data.RandomI = int.Parse(row[2]);
        data.RandomJ = int.Parse(row[3]);
        data.NeedCompleteDis = int.Parse(row[4]);
        data.Reward = int.Parse(row[5]);
    }
}
