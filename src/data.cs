using UnityEngine;

public class data : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("gunlock0") == 0)
        {
            Data();
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Data()
    {
        PlayerPrefs.SetInt("level", 0);//关卡
        PlayerPrefs.SetInt("leveldifficulty", 0);//关卡难度
        PlayerPrefs.SetInt("gold", 0);//金币
        PlayerPrefs.SetInt("levelid", 0);//关卡ID
        PlayerPrefs.SetInt("sound", 0);//声音设置
        PlayerPrefs.SetString("propname", string.Empty);//道具名字
        PlayerPrefs.SetInt("armor", 0);//护甲层数
        PlayerPrefs.SetInt("blood", 100);//血值
        PlayerPrefs.SetInt("armorID", 0);//皮肤ID
        PlayerPrefs.SetInt("gunID", 0);//枪ID
        PlayerPrefs.SetInt("silencerID", 0);//消音器ID

        PlayerPrefs.SetInt("gunlock0", 1);//枪解锁
        PlayerPrefs.SetInt("gunlock1", 0);
        PlayerPrefs.SetInt("gunlock2", 0);

        PlayerPrefs.SetInt("armorlock", 0);//护甲解锁

        PlayerPrefs.SetInt("silencerlock0", 0);//消音器解锁
        PlayerPrefs.SetInt("silencerlock1", 0);
        PlayerPrefs.SetInt("silencerlock2", 0);

        PlayerPrefs.SetInt("damage", 0);//武器属性 伤害加深

        PlayerPrefs.SetFloat("firingrate", 0);//武器属性 射速

        PlayerPrefs.SetInt("clips", 0);//武器属性 弹夹

        PlayerPrefs.SetFloat("reload", 0);//武器属性 装填

        PlayerPrefs.SetInt("critical", 0);//武器属性 爆头

        PlayerPrefs.SetInt("level0", 1);
    }


}
