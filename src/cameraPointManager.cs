using UnityEngine;

public class cameraPointManager : MonoBehaviour
{
    public GameObject[] cameraPointObj;

    // Use this for initialization
    void Start()
    {
        cameraPointO();

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 摄像机点
    /// </summary>
    public void cameraPointO()
    {
        //关卡为2时
        if (PlayerPrefs.GetInt("level") == 2)
        {
            cameraPointObj[0].SetActive(true);
            cameraPointObj[1].SetActive(false);
        }
        //关卡为3
        else if (PlayerPrefs.GetInt("level") == 3)
        {
            cameraPointObj[1].SetActive(true);
            cameraPointObj[0].SetActive(false);
        }
    }
}
