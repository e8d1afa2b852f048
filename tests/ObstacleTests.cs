using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ObstacleTests
{
    static GameObject Piece(string name, Transform parent)
    {
        GameObject piece = new GameObject(name);
        piece.transform.SetParent(parent);
        return piece;
    }

    [Fact]
    public void GameObjectMove1BobsBetweenItsBoundsAndSwitchesItsPieces()
    {
        PlayerPrefs.DeleteAll();
        GameObject block = new GameObject("block");
        for (int i = 1; i <= 4; i++)
        {
            Piece("fangkuai" + i, block.transform);
        }
        GameObject mover = Piece("mover", block.transform);
        mover.transform.localPosition = new Vector3(0, 0.6f, 0);
        GameObjectMove1 move = mover.AddComponent<GameObjectMove1>();
        move.speed = 0.1f;
        float lowest = 1, highest = 0;
        bool lowSwitched = false, highSwitched = false;
        for (int frame = 0; frame < 60; frame++)
        {
            PlayerLoop.RunFrame(1 / 60f);
            float y = mover.transform.localPosition.y;
            lowest = System.Math.Min(lowest, y);
            highest = System.Math.Max(highest, y);
            if (y < 0.18f)
            {
                lowSwitched |= !GameObject.Find("fangkuai1") && GameObject.Find("fangkuai2");
            }
            if (y > 1.05f)
            {
                highSwitched |= GameObject.Find("fangkuai1") && !GameObject.Find("fangkuai2");
            }
        }
        Assert.InRange(lowest, -0.41f, -0.3f);
        Assert.InRange(highest, 1.5f, 1.61f);
        Assert.True(lowSwitched && highSwitched);
    }
}
