using UnityEngine;

public class effectsManager : MonoBehaviour
{
    //特效管理
    public static effectsManager effectsmanager;

    //弹痕
    public GameObject danheng;
    //显示血效
    public GameObject showblood;
    //枪口闪光
    public GameObject qiangguang;
    // Use this for initialization
    void Start()
    {
        effectsmanager = this;
    }



    // Update is called once per frame
    void Update()
    {

    }
}
