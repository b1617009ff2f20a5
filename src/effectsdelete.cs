using UnityEngine;

public class effectsdelete : MonoBehaviour
{

    public float effectsDeleteTime;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        effectsDelete(effectsDeleteTime);
    }

    /// <summary>
    /// 特效弹痕删除
    /// </summary>
    /// <param name="delay"></param>
    public void effectsDelete(float delay)
    {
        Destroy(gameObject, delay);
    }
}
