/// <summary>
/// One row of the level table: DataClass's level settings, with the level number and the reward of
/// a results video.
/// </summary>
public class CustomData : DataClass
{
    public int Level;
    public int Reward;

    public CustomData() : base(0, 0, null)
    {
    }

    public int Id
    {
        get { return levelId; }
        set { levelId = value; }
    }

    public int RandomI
    {
        get { return randomI; }
        set { randomI = value; }
    }

    public int RandomJ
    {
        get { return randomJ; }
        set { randomJ = value; }
    }

    public float NeedCompleteDis
    {
        get { return completeDis; }
        set { completeDis = value; }
    }
}
