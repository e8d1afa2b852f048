/*
 * Holds one level's id, completion distance and road block resource name, all set by the
 * constructor; randomI and randomJ keep their default of 0.
 */
using UnityEngine;

public class DataClass
{
    protected int levelId;
    protected int randomI, randomJ;
    protected float completeDis;
    protected string roadBlockResName;

    public DataClass(int _levelId,float _completeDis,string _roadBlockResName)
    {
        levelId = _levelId;
        completeDis = _completeDis;
        roadBlockResName = _roadBlockResName;
    }
}
