/*
 * Checks each obstacle script in turn by building a bare block of named pieces around one moving
 * object and running about four seconds of frames. It then asserts that the object swept its whole
 * range on its axis and that every piece was seen both shown and hidden. Each block is destroyed
 * before the next mover is built. Afterwards the spin, roll and orbit scripts run together for 1.5
 * s and their rotations and positions are checked against worked angles.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Game;

public class ObstacleTests
{
    // Each mover: its script, the axis it moves on (0 x, 1 y), its bounds and the pieces it switches.
    static readonly object[][] movers =
    {
        new object[] { typeof(GameObMoveDown), 1, 2f, 3.2f, "pengzhuang5 pengzhuang6 pengzhuang7 pengzhuang8" },
        new object[] { typeof(GameObMoveUp), 1, -1.2f, 0f, "pengzhuang1 pengzhuang2 pengzhuang3 pengzhuang4" },
        new object[] { typeof(GameObjectMove1), 1, -0.3f, 1.5f, "fangkuai1 fangkuai2 fangkuai3 fangkuai4" },
        new object[] { typeof(GameObjectMove12), 0, -0.88f, 0.88f, "xuanzhuan1 xuanzhuan2 xuanzhuan3 xuanzhuan4" },
        new object[] { typeof(GameObjectMoveRound), 1, 0.4f, 1.8f, "collider1 collider2 collider3 collider4" },
        new object[] { typeof(pengzhuangxiugai), 1, -0.96f, 0f, "zhuang1 zhuang2 zhuang3" },
        new object[] { typeof(pengzhuangxiugaidown), 1, 2f, 2.96f, "zhuang4 zhuang5 zhuang6" },
        new object[] { typeof(GameObjectMove15), 0, 0.6f, 1.2f, "" },
        new object[] { typeof(GameObjectMove15A), 0, -1.2f, -0.6f, "" },
        new object[] { typeof(GameObjectMove19), 0, -2.32f, 2.15f, "" },
        new object[] { typeof(GameObjectMove20A), 0, -1.77f, 1.77f, "" },
        new object[] { typeof(GameObjectMove21A), 0, -2.18f, 2.18f, "" },
        new object[] { typeof(GameObjectMove21B), 0, -2.18f, 2.18f, "" },
        new object[] { typeof(QuadMove23A), 0, -1.7f, 1.7f, "" },
        new object[] { typeof(QuadMove24A), 0, -1.25f, 1.25f, "" },
        new object[] { typeof(QuadMove24B), 0, -2.38f, 2.38f, "" },
        new object[] { typeof(QuadMove26), 0, -1.72f, 1.72f, "" },
    };

    /// <summary>
    /// The script is added through reflection because its type is only known at run time; a null
    /// script leaves a bare piece.
    /// </summary>
    static GameObject Piece(string name, Transform parent, Type script)
    {
        GameObject piece = new GameObject(name);
        piece.transform.SetParent(parent);
        if (script != null)
        {
            typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(piece, null);
        }
        return piece;
    }

    static float Along(Transform transform, int axis)
    {
        return axis == 0 ? transform.localPosition.x : transform.localPosition.y;
    }

    [Fact]
    public void ObstacleScriptsMoveWithinTheirBoundsSwitchTheirPiecesAndTurn()
    {
        Start();
        foreach (object[] mover in movers)
        {
            Type script = (Type)mover[0];
            int axis = (int)mover[1];
            float low = (float)mover[2], high = (float)mover[3];
            Transform block = new GameObject("block").transform;
            block.position = new Vector3(5, 30, 0);
            List<GameObject> pieces = new List<GameObject>();
            foreach (string name in ((string)mover[4]).Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                pieces.Add(Piece(name, block, null));
            }
            GameObject moving = new GameObject(script.Name);
            moving.transform.SetParent(block);
            // Starting midway, for example at (2 + 3.2) / 2 = 2.6 for GameObMoveDown, forces the
            // object to travel to both ends.
            moving.transform.localPosition = axis == 0 ? new Vector3((low + high) / 2, 0, 0) : new Vector3(0, (low + high) / 2, 0);
            Component component = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(moving, null);
            // Each listed script must expose a public field named speed, or GetField gives null
            // and the test fails here.
            script.GetField("speed").SetValue(component, 0.05f);
            // Seeded inverted so the first reading sets both, and the final checks need the object
            // to actually reach each bound.
            float lowest = high, highest = low;
            HashSet<string> seenOn = new HashSet<string>(), seenOff = new HashSet<string>();
            for (int frame = 0; frame < 240; frame++)
            {
                // 240 frames of 0.0166 s is about 4 s.
                Run("wait 0.0166");
                lowest = Math.Min(lowest, Along(moving.transform, axis));
                highest = Math.Max(highest, Along(moving.transform, axis));
                foreach (GameObject piece in pieces)
                {
                    (piece.activeSelf ? seenOn : seenOff).Add(piece.name);
                }
            }
            // The bounds may be overshot by at most the 0.05 speed plus 0.001 for float error.
            Assert.InRange(lowest, low - 0.051f, low);
            Assert.InRange(highest, high, high + 0.051f);
            // Each piece must be seen both shown and hidden; for movers with no pieces both counts
            // are 0 and the checks pass.
            Assert.Equal(pieces.Count, seenOn.Count);
            Assert.Equal(pieces.Count, seenOff.Count);
            // Destroy only queues the block, so it and its children leave the scene at the end of
            // the next frame.
            UnityEngine.Object.Destroy(block.gameObject);
        }

        GameObjRotation spin = Piece("spin", null, typeof(GameObjRotation)).GetComponent<GameObjRotation>();
        spin.speed = 60;
        GameObjRotation1 roll = Piece("roll", null, typeof(GameObjRotation1)).GetComponent<GameObjRotation1>();
        roll.speed = 90;
        GameObRotateAround orbit = Piece("orbit", null, typeof(GameObRotateAround)).GetComponent<GameObRotateAround>();
        orbit.Axis = new GameObject("axis");
        // The orbit starts 1 unit along x from the axis object, which sits at the origin.
        orbit.transform.position = new Vector3(1, 0, 0);
        orbit.RotateSpeed = 1;
        Run("wait 1.5");
        // 60 degrees a second about y for 1.5 s: a quarter turn takes x to -z, as in Unity.
        Vector3 x = spin.transform.rotation * new Vector3(1, 0, 0);
        Assert.InRange(x.z, -1.01f, -0.99f);
        // Only checks that roll moved and turned, not by how much.
        Assert.NotEqual(0, roll.z);
        Assert.NotEqual(Quaternion.identity, roll.transform.rotation);
        // One degree a frame clockwise about the axis: 90 frames is a quarter turn.
        Assert.InRange(orbit.transform.position.x, -0.01f, 0.01f);
        Assert.InRange(orbit.transform.position.y, -1.01f, -0.99f);
    }
}
