/*
 * Spawns one randomly chosen prop prefab at a random point of the level's prop area when the scene
 * starts. daojuPoint picks area 0 for levels 0 and 2 and area 1 for levels 1 and 3. Repetition
 * collects that area's children named propTrStr plus an index, and initialPropObj spawns the prop
 * under this object. deleteProp destroys every child that carries propProperty.
 */
using UnityEngine;

public class daojuManager : MonoBehaviour
{
    /// <summary>
    /// Accumulates Time.deltaTime and wraps to 0 once it exceeds MaxTime.
    /// </summary>
    public float propUpdateTime;  //计时器
    public float MaxTime;  //间隔时间

    //道具点
    public GameObject[] propPoint;
    //道具点
    public Transform[] propTr;
    //道具物体
    public GameObject[] propObj;

    private propProperty[] deletePropObj;
    /// <summary>
    /// Children of a prop area are looked up as this prefix plus an index, such as p0, p1 and so
    /// on.
    /// </summary>
    public string propTrStr = "p";


    // Use this for initialization
    void Start()
    {
        daojuPoint();
    }

    // Update is called once per frame
    void Update()
    {
        propUpdate();
    }

    public void propManager()
    {
        int level = PlayerPrefs.GetInt("level");
    }

    public void propUpdate()
    {
        //添加计时器
        propUpdateTime += Time.deltaTime;
        if (propUpdateTime > MaxTime)
        {
            propUpdateTime = 0f;
        }
    }

    public void daojuPoint()
    {
        //如果关卡为0，2
        if (PlayerPrefs.GetInt("level") == 0)
        {
            Repetition(0);
        }
        //如果关卡为1，3
        else if (PlayerPrefs.GetInt("level") == 1)
        {
            Repetition(1);
        }
        if (PlayerPrefs.GetInt("level") == 2)
        {
            Repetition(0);
        }
        else if (PlayerPrefs.GetInt("level") == 3)
        {
            Repetition(1);
        }
    }

    private void Repetition(int area)
    {
        // With three children, this looks up p0, p1 and p2. A slot stays null when no child has
        // that name.
        propTr = new Transform[propPoint[area].transform.childCount];
        for (int i = 0; i < propPoint[area].transform.childCount; i++)
        {
            propTr[i] = propPoint[area].transform.FindChild(propTrStr + i);
        }
        initialPropObj();
    }

    public void initialPropObj()
    {
        // The integer Random.Range excludes its upper bound, so the indexes stay inside the
        // arrays. Parenting the prop to this object is what lets deleteProp find it later.
        GameObject obj = (GameObject)GameObject.Instantiate(propObj[Random.Range(0, propObj.Length)], gameObject.transform.position, Quaternion.identity);
        obj.transform.position = propTr[Random.Range(0, propTr.Length)].position;
        obj.transform.parent = gameObject.transform;
    }

    public void deleteProp()
    {
        // Collects every propProperty found under this object, so only props spawned as its
        // children are destroyed.
        deletePropObj = gameObject.transform.GetComponentsInChildren<propProperty>();
        foreach (propProperty obj in deletePropObj)
        {
            Destroy(obj.gameObject);
        }
    }
}
