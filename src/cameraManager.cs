/*
 * Switches between a main camera and a scoped sniper camera according to the shared game state,
 * and drives the sniper camera's zoom. Each frame, Update first runs cameraSwitchover, which reads
 * the right mouse button on Windows or touch regions on Android to open or close the scope, pause
 * the game or fire through the player manager. While the scope is open, cameraMove then eases the
 * sniper field of view toward cameraMoveSpeed; after game over, dieBlow eases it toward
 * dieBlowSpeed. jijuzhi is a zoom offset that the drag handling and cameraMove both subtract from
 * the field of view, and the touch regions only mean something once section has filled them.
 */
using UnityEngine;

public class cameraManager : MonoBehaviour
{
    //狙击相机管理器
    public static cameraManager cameramanager;

    //镜头
    public jiaoju jiaoJu;
    //镜头图
    public GameObject jiaojutu;
    //主摄像机
    public Camera mianCamera;
    //狙击摄像机
    public Camera secondaryCamera;
    //开镜图
    public GameObject checkModeMap;

    //暂停屏幕
    public Rect zantingqu;
    //射击范围
    public Rect shootScope;
    //设计
    public Rect focalLengthScope;
    //开始触控
    public Vector3 androidBeganDownV;
    /// <summary>
    /// Records how the current Android touch started: 0 for a plain touch that may close the scope
    /// when released, 4 after a pause touch, so that releasing the pause touch does not count as a
    /// scope tap.
    /// </summary>
    public int androidInt;

    //狙击相机加载镜头
    public float jiazaijiaoju;
    //狙击相机速度
    public float cameraMoveSpeed;
    //狙击相机远近
    public bool cameraZoom;
    //离巨值
    public float jijuzhi;

    //死亡击飞
    public float dieBlowSpeed = 5f;
    /// <summary>
    /// Gates the zoom in dieBlow; initialcamera clears it, and dieBlow changes nothing until it is
    /// true.
    /// </summary>
    public bool dieBlowBool;

    //狙击相机速度
    public float secondaryCameraMoveSpeed;

    //摄像机点
    public GameObject[] cameraPointObj;


    // Use this for initialization
    void Start()
    {
        // The static reference is null until this Start runs, so any reads of cameramanager before
        // then get nothing.
        cameramanager = this;
        // Starting at jiaoju0 enables the Android touch-began and touch-ended branches of
        // cameraSwitchover, which are skipped while the lens is jiaoju1.
        jiaoJu = jiaoju.jiaoju0;
        section();
    }

    public void section()
    {
        // Screen and touch coordinates start at the bottom left. For example, at 1920x1080
        // focalLengthScope is the bottom-right 480x270 corner and zantingqu is a 192-pixel-wide
        // strip starting at y 810 along the left edge. On Windows the rects keep their serialized
        // values.
        if (Application.platform == RuntimePlatform.Android)
        {
            shootScope = new Rect(0, 0, Screen.width * 0.08f, Screen.height * 0.75f);
            focalLengthScope = new Rect(Screen.width * 0.75f, 0, Screen.width * 0.25f, Screen.height * 0.25f);
            zantingqu = new Rect(0, Screen.height * 0.75f, Screen.width * 0.1f, Screen.height);
        }
        else if (Application.platform == RuntimePlatform.WindowsPlayer)
        {

        }
    }
    // Update is called once per frame
    void Update()
    {
        // Switching runs before the state checks, so a scope opened this frame starts easing in
        // cameraMove in the same frame.
        cameraSwitchover();
        if (gameManager.gamemanager.gamestate == gameState.sniperModeOpen)
        {
            cameraMove();
        }
        else if (gameManager.gamemanager.gamestate == gameState.gameOver)
        {
            dieBlow();
        }
    }

    /// <summary>
    /// 摄像机切换
    /// </summary>
    public void cameraSwitchover()
    {
        if (gameManager.gamemanager.gamestate == gameState.sniperModeOpen)
        {
            if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                // A right-click inside the pause rect is ignored; anywhere else it closes the
                // scope, and the field of view is reset to 20 before the state becomes
                // sniperModeClose.
                if (zantingqu.Contains(Input.mousePosition))
                {

                }
                else if (Input.GetMouseButtonDown(1))
                {
                    checkModeMap.SetActive(false);
                    mianCamera.gameObject.SetActive(true);
                    secondaryCamera.gameObject.SetActive(false);
                    repetitionSecondaryCameraMoveSpeed();
                    gameManager.gamemanager.gamestate = gameState.sniperModeClose;
                }
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        // While the lens is not jiaoju1, a new touch is tested against the regions
                        // in order: fire, then pause, then anything else. Firing only happens when
                        // shejikaiguan is 2. Any other touch stores its start point and sets
                        // androidInt to 0, so the Ended branch can tell whether the finger moved.
                        if (jiaoJu != jiaoju.jiaoju1)
                        {
                            if (focalLengthScope.Contains(Input.GetTouch(0).position))
                            {
                                if (playerManager.playermanager.shejikaiguan == 2)
                                {
                                    playerManager.playermanager.shejisuanfa();
                                }
                            }
                            else if (zantingqu.Contains(Input.GetTouch(0).position))
                            {
                                checkModeMap.SetActive(false);
                                mianCamera.gameObject.SetActive(true);
                                secondaryCamera.gameObject.SetActive(false);
                                Adunion4Unity.Instance.showInterstitialAd("gamepause");
                                musicManager.musicmanager.anniuzanting();
                                uigameManager.uigamemanager.pauseId = 1;
                                uigameManager.uigamemanager.pausegame();
                                // A time scale of 0 freezes everything driven by Time.deltaTime
                                // until the time scale is raised again.
                                Time.timeScale = 0;
                                gameManager.gamemanager.gamestate = gameState.gamePause;
                                androidInt = 4;
                            }
                            else
                            {
                                androidBeganDownV = Input.GetTouch(0).position;
                                androidInt = 0;
                            }
                        }
                    }
                }
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
                        // Drag zoom only applies while the lens is jiaoju1, and it changes jijuzhi
                        // by 0.1 on every frame the finger moves.
                        if (jiaoJu == jiaoju.jiaoju1)
                        {
                            Vector3 v3 = Input.GetTouch(0).position;
                            // With a bottom-left origin, a finger at or below its start point
                            // raises jijuzhi, capped at jiazaijiaoju. For example, with a base of
                            // 20 and a cap of 10, a hundred moving frames give a field of view of
                            // 10. The dial is rotated before the cap is applied.
                            if (androidBeganDownV.y - v3.y >= 0)
                            {
                                jijuzhi += 0.1f;
                                jiaojutu.transform.rotation = Quaternion.Euler(jiaojutu.transform.rotation.x, jiaojutu.transform.rotation.y, jiaojutu.transform.rotation.z - jijuzhi * 10);
                                if (jijuzhi >= jiazaijiaoju)
                                {
                                    jijuzhi = jiazaijiaoju;
                                }
                                secondaryCamera.fieldOfView = secondaryCameraMoveSpeed - jijuzhi;
                            }
                            else if (androidBeganDownV.y - v3.y < 0)
                            {
                                // A finger above its start point lowers jijuzhi, with a floor of
                                // 0, and at 0 the field of view returns to the base value
                                // secondaryCameraMoveSpeed.
                                jijuzhi -= 0.1f;
                                jiaojutu.transform.rotation = Quaternion.Euler(jiaojutu.transform.rotation.x, jiaojutu.transform.rotation.y, jiaojutu.transform.rotation.z - jijuzhi * 10);
                                if (jijuzhi <= 0)
                                {
                                    jijuzhi = 0;
                                }
                                secondaryCamera.fieldOfView = secondaryCameraMoveSpeed - jijuzhi;
                            }
                        }
                    }
                }
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        if (jiaoJu != jiaoju.jiaoju1)
                        {
                            Vector3 v = Input.GetTouch(0).position;
                            if (androidInt == 0)
                            {
                                // The scope closes only on an exact tap: the release must fall on
                                // the very pixel where a plain touch began, so a drag of even one
                                // pixel keeps the scope open.
                                if (Vector3.Distance(v, androidBeganDownV) == 0)
                                {
                                    musicManager.musicmanager.kaijing();
                                    checkModeMap.SetActive(false);
                                    mianCamera.gameObject.SetActive(true);
                                    secondaryCamera.gameObject.SetActive(false);
                                    gameManager.gamemanager.gamestate = gameState.sniperModeClose;
                                }
                            }
                        }
                        else
                        {
                            // Releasing the finger while the lens is jiaoju1 sets it back to
                            // jiaoju0.
                            jiaoJu = jiaoju.jiaoju0;
                        }
                    }
                }
                // A second finger landing in the fire region also fires, so the player can shoot
                // while the first finger stays on the screen.
                if (Input.touchCount > 1)
                {
                    if (Input.GetTouch(1).phase == TouchPhase.Began)
                    {
                        if (focalLengthScope.Contains(Input.GetTouch(1).position))
                        {
                            if (playerManager.playermanager.shejikaiguan == 2)
                            {
                                playerManager.playermanager.shejisuanfa();
                            }
                        }
                    }
                }
            }
        }
        else if (gameManager.gamemanager.gamestate == gameState.sniperModeClose)
        {
            if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                if (Input.GetMouseButtonDown(1))
                {
                    // cameraZoom lets cameraMove start easing the field of view. dianzhuanhuan
                    // aims the sniper camera at the clicked point before the cameras swap.
                    cameraZoom = true;
                    checkModeMap.SetActive(true);
                    dianzhuanhuan(Input.mousePosition);
                    musicManager.musicmanager.kaijing();
                    mianCamera.gameObject.SetActive(false);
                    secondaryCamera.gameObject.SetActive(true);
                    gameManager.gamemanager.gamestate = gameState.sniperModeOpen;
                }
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        // A pause touch sets androidInt to 4 and pauseId to 1, and that pauseId
                        // stops the Ended branch below from opening the scope when this same
                        // finger lifts.
                        if (zantingqu.Contains(Input.GetTouch(0).position))
                        {
                            Adunion4Unity.Instance.showInterstitialAd("gamepause");
                            musicManager.musicmanager.anniuzanting();
                            uigameManager.uigamemanager.pauseId = 1;
                            uigameManager.uigamemanager.pausegame();
                            Time.timeScale = 0;
                            androidInt = 4;
                            gameManager.gamemanager.gamestate = gameState.gamePause;
                        }
                    }
                }
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        // Lifting any finger opens the scope unless pauseId is 1. The field of
                        // view is reset to 20 first, so easing always starts from the same base.
                        if (uigameManager.uigamemanager.pauseId != 1)
                        {
                            repetitionSecondaryCameraMoveSpeed();
                            cameraZoom = true;
                            checkModeMap.SetActive(true);
                            mianCamera.gameObject.SetActive(false);
                            secondaryCamera.gameObject.SetActive(true);
                            dianzhuanhuan(Input.GetTouch(0).position);
                            musicManager.musicmanager.kaijing();
                            gameManager.gamemanager.gamestate = gameState.sniperModeOpen;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 点转换
    /// </summary>
    /// <param name="p"></param>
    public void dianzhuanhuan(Vector3 p)
    {
        // Casts up to 3000 units through the screen point and turns the sniper camera along the
        // line from the main camera to the first returned hit. If nothing is hit, the sniper
        // camera keeps its rotation.
        Ray ray = mianCamera.ScreenPointToRay(p);
        RaycastHit[] hits = Physics.RaycastAll(ray, 3000f);
        if (hits.Length > 0)
        {
            secondaryCamera.transform.rotation = Quaternion.LookRotation(hits[0].point - mianCamera.transform.position);
        }
    }

    /// <summary>
    /// 狙击相机移动
    /// </summary>
    public void cameraMove()
    {
        if (cameraZoom == true)
        {
            // Eases by 20% of the gap when above the target and by 50% when below it. For example,
            // from 20 toward 5 it goes 17, then 14.6, and so on.
            secondaryCameraMoveSpeed -= (secondaryCameraMoveSpeed - cameraMoveSpeed) * (cameraMoveSpeed < secondaryCameraMoveSpeed ? 0.2f : 0.5f);
            // The target drops to the current value whenever it is reached or passed. For example,
            // with a target of 5 and a current value of 4, the target becomes 4, so the two
            // converge.
            if (cameraMoveSpeed >= secondaryCameraMoveSpeed)
            {
                cameraMoveSpeed = secondaryCameraMoveSpeed;
            }
            // Subtracting jijuzhi keeps any drag zoom layered on top of the eased value.
            secondaryCamera.fieldOfView = secondaryCameraMoveSpeed - jijuzhi;
        }
    }

    /// <summary>
    /// 死亡相机击飞
    /// </summary>
    public void dieBlow()
    {
        //狙击相机速度归0
        cameraZoom = false;

        if (dieBlowBool == true)
        {
            // Eases at 50% when above dieBlowSpeed; below it, the factor of 3 overshoots. For
            // example, 3 toward 5 gives 3 + 2×3 = 9, which then eases down to 7, then 6, and so
            // on. This field of view ignores jijuzhi.
            secondaryCameraMoveSpeed -= (secondaryCameraMoveSpeed - dieBlowSpeed) * (dieBlowSpeed < secondaryCameraMoveSpeed ? 0.5f : 3f);
            if (dieBlowSpeed >= secondaryCameraMoveSpeed)
            {
                dieBlowSpeed = secondaryCameraMoveSpeed;
            }
            secondaryCamera.fieldOfView = secondaryCameraMoveSpeed;
        }
    }

    /// <summary>
    /// 回归狙击相机速度
    /// </summary>
    public void repetitionSecondaryCameraMoveSpeed()
    {
        // 20 is the base that every scope opening and closing restores before cameraMove eases
        // from it.
        secondaryCameraMoveSpeed = 20f;
        secondaryCamera.fieldOfView = secondaryCameraMoveSpeed;
    }

    /// <summary>
    /// 重置主相机
    /// </summary>
    public void resetMianCamera()
    {
        // Performs the same camera swap as closing the scope, but leaves the game state and the
        // field of view alone.
        checkModeMap.SetActive(false);
        mianCamera.gameObject.SetActive(true);
        secondaryCamera.gameObject.SetActive(false);

    }

    /// <summary>
    /// 初始化相机
    /// </summary>
    public void initialcamera()
    {
        // Stops both easing paths and lines the sniper camera up with the main camera.
        cameraZoom = false;
        dieBlowBool = false;
        secondaryCamera.transform.position = mianCamera.transform.position;
        secondaryCamera.transform.rotation = mianCamera.transform.rotation;
    }

    /// <summary>
    /// 相机点
    /// </summary>
    public void cameraPoint()
    {
        //关卡为0时
        if (PlayerPrefs.GetInt("level") == 0)
        {
            // Levels 0 and 2 put the main camera at cameraPointObj[0], and levels 1 and 3 at
            // cameraPointObj[1]. Any other level leaves it in place. The level is read from
            // PlayerPrefs on each check and defaults to 0 when it is unset.
            mianCamera.transform.position = cameraPointObj[0].transform.position;
            mianCamera.transform.rotation = cameraPointObj[0].transform.rotation;
        }
        //关卡为1时
        else if (PlayerPrefs.GetInt("level") == 1)
        {
            mianCamera.transform.position = cameraPointObj[1].transform.position;
            mianCamera.transform.rotation = cameraPointObj[1].transform.rotation;
        }
        //关卡为2时
        if (PlayerPrefs.GetInt("level") == 2)
        {
            mianCamera.transform.position = cameraPointObj[0].transform.position;
            mianCamera.transform.rotation = cameraPointObj[0].transform.rotation;
        }
        //关卡为3时
        else if (PlayerPrefs.GetInt("level") == 3)
        {
            mianCamera.transform.position = cameraPointObj[1].transform.position;
            mianCamera.transform.rotation = cameraPointObj[1].transform.rotation;
        }
    }
}
