/*
 * Keeps road-block instances for reuse, grouped by clone name. GetPool hands out a pooled instance
 * or loads the prefab from Resources/RoadBlock. IntoPool returns an instance to its list,
 * deactivated and parented under the pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class roadPool : MonoBehaviour {
    public static roadPool _ins;
    CustomData customData;
    public List<string> roadPoolReslList;
    // key:里面存放的对象的名字
    Dictionary<string, List<GameObject>> poolDic = new Dictionary<string, List<GameObject>>();
    int curLevel;

    private void Awake()
    {
        _ins = this;
    }

    // Use this for initialization
    void Start () {
        InitPool();
    }

    void InitPool()
    {
        roadPoolReslList = BattleClass._ins.res;

        customData = new CustomData();
        CustomManager._instand.ReadCustomInfo(GameManager._ins.level, customData);

        // Creates the blocks for indices RandomI up to, but not including, RandomJ of the name
        // list. Each GetPool call also adds that name's key, which IntoPool needs.
        for (int i = customData.RandomI; i < customData.RandomJ; i++)
        {
            GameObject go = GetPool(roadPoolReslList[i], this.transform);
            go.SetActive(false);
        }
 
    }



    public GameObject GetPool(string name,Transform parentTransform)
    {
        // Instantiate names a copy after its prefab plus (Clone), so this key matches go.name when
        // the instance comes back through IntoPool.
        string goName = name + "(Clone)";
        GameObject go;
        if (poolDic.ContainsKey(goName) && poolDic[goName].Count > 0)
        {
            go = poolDic[goName][0];
            poolDic[goName].RemoveAt(0);
                
           
        }
        else if(poolDic.ContainsKey(goName) && poolDic[goName].Count <= 0)
        {
                        go = Instantiate(Resources.Load("RoadBlock/" + name)) as GameObject;
        }
        else
        {
                
               
                go = Instantiate(Resources.Load("RoadBlock/" + name)) as GameObject;

                poolDic.Add(goName, new List<GameObject>());
        }

        go.SetActive(true);
        foreach (Transform child in go.transform)
        {
            child.gameObject.SetActive(true);
        }

        go.transform.SetParent(parentTransform);
       
        
        return go;



    }

    public void IntoPool(GameObject go)
    {
   
        string goName = go.name;
        // Throws if no GetPool call created the key. Returning the same object twice lists it
        // twice.
        poolDic[goName].Add(go);
        go.SetActive(false);
        go.transform.SetParent(transform);

    }




}
