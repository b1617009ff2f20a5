/*
 * Drives the level through the shared gamestate field: a typed intro in gameReady, a camera switch
 * in gameLevelChange, then play until a win or loss sets gameOver. Start runs setup in a fixed
 * order: camera, level targets from the saved level and difficulty, movement points, cover points,
 * then enemy spawning. Each frame checks the intro, the win rule, the countdown, the hostage rule
 * and the delayed win screen. Both outcomes save through playerManager, and a win also advances
 * the saved levelid.
 */
using UnityEngine;

public class gameManager : MonoBehaviour {
    public static gameManager gamemanager;
    public gameState gamestate;
    public GameObject yantiObj;
    public GameObject enemyManagerObj;
    public GameObject moveManagerObj;
    public GameObject playerManagerObj;
    public GameObject musicManagerObj;
    public float delayVictoryInterface;
    public bool winnerVictoryBool;

    public float gameReadyTime;
    public bool gameReadydazi;
    public float shopdaziji;
    public bool shopdazijibool;
    public int bigLevelNumber;
    public int littleLevelNumber;
    public float bossTime;
    public float timeAlgorithmNamber;
    public float levelTimeMax;

    public int levelFall;
    public bool timeCondition;
    public int levelNumber;
    public int specialLevelNumber;
    public int aiattack;
    public int aiattackrandom;
    public int currentlevelNumber;

    public int currenthostageNumber;
    public int hostageNumber;

    private float hostageOverTime;
    void Start() {
        gamemanager = this;
        gameReadydazi = true;
        shopdazijibool = true;
        gamestate = gameState.gameReady;
        initialGameManager();
    }

    void Update() {
        // Each rule tests gamestate, so the first one to set gameOver stops the later ones in the
        // same frame.
        gameM();
        passGame();
        timeAlgorithm();
        hostageOver();
        winnerVictory();
    }

    public void initialGameManager() {
        cameraManager.cameramanager.cameraPoint();
        cameraManager.cameramanager.repetitionSecondaryCameraMoveSpeed();
        // Level targets come first. Enemy spawning indexes moveManager's point lists, so
        // initialMonsterPoint runs before initializeEnemyManager.
        initializeLevel();
        moveManagerObj.GetComponent<moveManager>().initialMonsterPoint();
        yantiObj.GetComponent<blindage>().getPoint();
        enemyManagerObj.GetComponent<enemyManager>().initializeEnemyManager();
    }

    /// <summary>
    /// Shows the win screen once, just over two seconds after passGame sets the flag, then clears
    /// both the flag and the timer.
    /// </summary>
    public void winnerVictory() {
        if (winnerVictoryBool) {
            delayVictoryInterface += Time.deltaTime;
            if (delayVictoryInterface > 2.0f) {
                uigameManager.uigamemanager.winner();
                delayVictoryInterface = 0f;
                winnerVictoryBool = false;
            }
        }
    }

    public void passGame() {
        // Win when currentlevelNumber has reached levelNumber with fewer than hostageNumber
        // hostages lost. For example, level 0 on difficulty 0 needs 9 with at most 3 lost.
        if (gamestate != gameState.gameOver && levelNumber <= currentlevelNumber && currenthostageNumber < hostageNumber) {
            winnerVictoryBool = true;
            cameraManager.cameramanager.dieBlowBool = true;
            savewingame();
            gamestate = gameState.gameOver;
        }
    }

    public void gameM() {//初始播放文字
        if (gamestate == gameState.gameReady) {
            gameReadyTime += Time.deltaTime;
            shopdaziji += Time.deltaTime;
            // The intro lasts 7 seconds. gameReadydazi limits the hint and TypewriterEffect to the
            // intro's first frame.
            if (gameReadyTime > 7.0f) {
                uigameManager.uigamemanager.typeObj.transform.parent.gameObject.SetActive(false);
                gamestate = gameState.gameLevelChange;
                gameReadyTime = 0;
            } else if (gameReadydazi) {
                uigameManager.uigamemanager.typehint();
                uigameManager.uigamemanager.typeObj.gameObject.AddComponent("TypewriterEffect");
                gameReadydazi = false;
            }

            // daziji plays once at the start. After 2 seconds, dazijiguan is called every frame
            // until the intro ends.
            if (shopdaziji > 2.0f) {
                musicManagerObj.GetComponent<musicManager>().dazijiguan();
            } else if (shopdazijibool) {
                musicManagerObj.GetComponent<musicManager>().daziji();
                shopdazijibool = false;
            }
        } else if (gamestate == gameState.gameLevelChange) {
            cameraManager.cameramanager.mianCamera.gameObject.SetActive(true);
            cameraManager.cameramanager.secondaryCamera.gameObject.SetActive(false);
            cameraManager.cameramanager.initialcamera();
            gamestate = gameState.sniperModeClose;
        }
    }

    public void timeAlgorithm() {
        // The clock runs only during play; the intro, camera moves, level change, pause and game
        // over freeze it.
        if (gamestate != gameState.gameOver && gamestate != gameState.gameReady && gamestate != gameState.gamePause && gamestate != gameState.gamecameramove && gamestate != gameState.gameLevelChange) {
            timeAlgorithmNamber += Time.deltaTime;
            // levelFall counts whole seconds left, rounded down. With a 120-second limit and 119.4
            // seconds elapsed, it is floor(0.6) = 0, so the loss fires in the last second.
            levelFall = Mathf.FloorToInt(levelTimeMax - timeAlgorithmNamber);
            if (levelFall <= 0) {
                timeAlgorithmNamber = 0f;
                uigameManager.uigamemanager.loser();
                savelosegame();
                enemyManager.enemymanager.deleteenemy();
                gamestate = gameState.gameOver;
                //game over
            } else if (levelFall <= bossTime && PlayerPrefs.GetInt("level") == 1 && !timeCondition) {
                enemyManager.enemymanager.initialBossTwo();
                timeCondition = true;
            }
        }
    }

    /// <summary>
    /// A level outside 0 to 3 leaves the targets at their serialized values.
    /// </summary>
    public void initializeLevel() {
        if (PlayerPrefs.GetInt("level") == 0) {
            level0();
        } else if (PlayerPrefs.GetInt("level") == 1) {
            level1();
        } else if (PlayerPrefs.GetInt("level") == 2) {
            level2();
        } else if (PlayerPrefs.GetInt("level") == 3) {
            level3();
        }
    }

    /// <summary>
    /// Only level 0 shortens its time limit with difficulty: 120, 100 and 90 seconds.
    /// </summary>
    public void level0() {
        if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
            levelNumber = 9;
            levelTimeMax = 120f;
            hostageNumber = 4;
            aiattack = 11;
        } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
            levelTimeMax = 100f;
            levelNumber = 12;
            hostageNumber = 3;
            aiattack = 15;
        } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
            levelTimeMax = 90f;
            levelNumber = 15;
            hostageNumber = 2;
            aiattack = 17;
        }

    }

    public void level1() {
        levelTimeMax = 120f;
        if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
            levelNumber = 11;
            bossTime = 60f;
            hostageNumber = 4;
            aiattack = 11;
        } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
            levelNumber = 14;
            bossTime = 40f;
            hostageNumber = 3;
            aiattack = 15;
        } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
            levelNumber = 20;
            bossTime = 20f;
            aiattack = 17;
            hostageNumber = 2;
        }
    }

    public void level2() {
        levelTimeMax = 120f;
        if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
            levelNumber = 12;
            specialLevelNumber = 0;
            aiattack = 11;
            hostageNumber = 3;
        } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
            levelNumber = 15;
            aiattack = 15;
            hostageNumber = 3;
        } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
            levelNumber = 18;
            aiattack = 17;
            hostageNumber = 2;
        }
    }

    public void level3() {
        levelTimeMax = 120f;
        if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
            levelNumber = 11;
            aiattack = 11;
            hostageNumber = 3;
        } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
            levelNumber = 14;

            aiattack = 15;
            hostageNumber = 3;
        } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
            levelNumber = 20;
            aiattack = 17;
            hostageNumber = 2;
        }
    }

    void OnGUI() {
    }

    public void hostageOver() {
        // Loss once lost hostages reach hostageNumber, for example the fourth on level 0,
        // difficulty 0. passGame needs fewer, so the two never fire together.
        if (gamestate != gameState.gameOver && currenthostageNumber >= hostageNumber) {
            uigameManager.uigamemanager.loser();
            savelosegame();
            enemyManager.enemymanager.deleteenemy();
            gamestate = gameState.gameOver;
        }
    }

    /// <summary>
    /// Only while levelid is at most 2, it is raised by one and level plus that id is set to 1. For
    /// example, 0 becomes 1 and sets level1; from 3, nothing changes.
    /// </summary>
    public void savewingame() {
        playerManagerObj.GetComponent<playerManager>().savegame();
        if (PlayerPrefs.GetInt("levelid") <= 2) {
            int _levelid = PlayerPrefs.GetInt("levelid");
            _levelid = _levelid + 1;
            PlayerPrefs.SetInt("levelid", _levelid);
            PlayerPrefs.SetInt("level" + _levelid, 1);
        }
    }

    public void savelosegame() {
        playerManagerObj.GetComponent<playerManager>().savegame();
    }
}
