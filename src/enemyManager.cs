/*
 * Spawns and refills the enemies and hostages of the current level. initializeEnemyManager reads
 * the saved level index and hands off to one of four spawners. Each spawner places five hostages
 * on moveManager's lpObj points and four or five zombies on its cMonsterPoint points, with zombie
 * health picked from aiblood by the saved difficulty. After that, Update calls uplevelmonster
 * every frame, which keeps calling chongfu until gameManager's currentlevelNumber reaches the
 * level's target; chongfu spawns a wave on the adGetLevelPoint points once upenemynumber reaches
 * three. gameManager uses the static handle to spawn the boss and to clear all enemies, and
 * dicColl keeps per-name lists of objects.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class enemyManager : MonoBehaviour {
    /// <summary>
    /// Static handle set in Start. gameManager calls deleteenemy and initialBossTwo through it, so
    /// those calls need this Start to have run first.
    /// </summary>
    public static enemyManager enemymanager;
    void Start() {
        enemymanager = this;
    }

    void Update() {
        // Refilling is skipped only while paused or over, so in every other state, including the
        // intro, uplevelmonster is evaluated each frame.
        if (gameManager.gamemanager.gamestate != gameState.gameOver && gameManager.gamemanager.gamestate != gameState.gamePause) {
            uplevelmonster();
        }
    }

    /// <summary>
    /// Saved level index from 0 to 3, cached by initializeEnemyManager. uplevelmonster and chongfu
    /// branch on it, while initialJennifer rereads PlayerPrefs instead.
    /// </summary>
    public int levelTab;

    public void initializeEnemyManager() {
        // levelTab must be set before initializeEnemy branches on it. A saved value outside 0 to 3
        // spawns nothing.
        levelTab = PlayerPrefs.GetInt("level");
        initializeEnemy();  
    }

    /// <summary>
    /// Enemy health per difficulty: indexes 0, 1 and 2 give 50, 100 and 200. Levels three and four
    /// use index 1 on difficulty 0, so their easiest zombies start at 100.
    /// </summary>
    public int[] aiblood = new int[] { 50, 100, 200 };

    public void initializeEnemy() {
        if (levelTab == 0) {
            levelone();
        } else if (levelTab == 1) {
            leveltwo();
        } else if (levelTab == 2) {
            levelthree();
        } else if (levelTab == 3) {
            levelfour();
        }
    }

    /// <summary>
    /// Parent of every zombie and boss. deleteenemy destroys what sits under it, while hostages
    /// hang under renzhiManager instead.
    /// </summary>
    public GameObject aiFatherSet;
    /// <summary>
    /// bing[0] is spawned by initialBossTwo and bing[1] by initialJennifer.
    /// </summary>
    public GameObject[] bing;
    public GameObject movemanagerObj;
    public GameObject[] hostage;
    /// <summary>
    /// The level spawners take zombie prefabs by index, so four or five entries are needed, while
    /// chongfu picks any one at random.
    /// </summary>
    public GameObject[] zombiess;


    /// <summary>
    /// Spawns five hostages on lpObj[0] to lpObj[4] and four zombies from zombiess[0] to
    /// zombiess[3] on cMonsterPoint[0] to cMonsterPoint[3]. Fewer entries in any of these throws an
    /// index error.
    /// </summary>
    public void levelone() {
        for (int i = 0; i < 5; i++) {
            // Every spawn starts at this manager's position; the point given to AImove is what
            // differs between them.
            GameObject _hostage = Instantiate(hostage[UnityEngine.Random.Range(0, hostage.Length)], transform.position, Quaternion.identity) as GameObject;
            // GameObject.Find runs for each hostage and needs an active object named
            // renzhiManager; otherwise reading .transform on the null result throws.
            _hostage.transform.parent = GameObject.Find("renzhiManager").transform;
            // Hostages are named renzhi0 to renzhi4 by slot index, whichever prefab was drawn.
            _hostage.name = "renzhi" + i;
            _hostage.GetComponent<AIblood>().initialAIblood();

            // Hostages get state ai0 and zombies get ai1. The state and pointObj are both set
            // before initialAImove is called.
            _hostage.GetComponent<AImove>().aimoveState            = aiMoveState.ai0;
            _hostage.GetComponent<AImove>().pointObj               = movemanagerObj.GetComponent<moveManager>().lpObj[i];
            _hostage.GetComponent<AImove>().initialAImove();
            // moveSpeed is copied from AIproperty after initialAImove, so this is the value left
            // on the component after setup.
            _hostage.GetComponent<AImove>().moveSpeed = _hostage.GetComponent<AIproperty>().aiSpeed;
        }
        for (int i = 0; i < 4; i++) {
            GameObject _monster = Instantiate(zombiess[i],transform.position,Quaternion.identity) as GameObject;
            // Difficulty 0, 1 or 2 picks aiblood[0], [1] or [2]; for example, difficulty 1 gives
            // 100. Any other stored value keeps the prefab's own aiBlood.
            if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[0];
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[1];
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[2];
            }
            // Health is written to AIproperty before initialAIblood is called.
            _monster.GetComponent<AIblood>().initialAIblood();
            _monster.transform.parent = aiFatherSet.transform;
            _monster.GetComponent<AImove>().aimoveState            = aiMoveState.ai1;
            _monster.GetComponent<AImove>().pointObj               = movemanagerObj.GetComponent<moveManager>().cMonsterPoint[i];

            // specialPoint is reset to 0 for the opening zombies of levels one to three; levelfour
            // leaves the prefab value.
            _monster.GetComponent<AImove>().specialPoint = 0;
            _monster.GetComponent<AImove>().initialAImove();

            // PathFind is set up and enabled only after AImove has its state and point.
            _monster.GetComponent<PathFind>().findRenZhi();
            _monster.GetComponent<PathFind>().setActive();
            _monster.GetComponent<AImove>().moveSpeed = _monster.GetComponent<AIproperty>().aiSpeed;
        }
    }//一关

    /// <summary>
    /// Same layout as levelone: five hostages and four zombies with the same difficulty health.
    /// </summary>
    public void leveltwo() {
        for (int i = 0; i < 5; i++) {
            GameObject _hostage = Instantiate(hostage[UnityEngine.Random.Range(0, hostage.Length)], transform.position, Quaternion.identity) as GameObject;
            _hostage.transform.parent = GameObject.Find("renzhiManager").transform;
            _hostage.name = "renzhi" + i;
            _hostage.GetComponent<AIblood>().initialAIblood();

            _hostage.GetComponent<AImove>().aimoveState            = aiMoveState.ai0;
            _hostage.GetComponent<AImove>().pointObj               = movemanagerObj.GetComponent<moveManager>().lpObj[i];
            _hostage.GetComponent<AImove>().initialAImove();
            _hostage.GetComponent<AImove>().moveSpeed = _hostage.GetComponent<AIproperty>().aiSpeed;
        }
        for (int i = 0; i < 4; i++) {
            GameObject _monster = Instantiate(zombiess[i],transform.position,Quaternion.identity) as GameObject;
            if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[0];
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[1];
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[2];
            }
            _monster.GetComponent<AIblood>().initialAIblood();
            _monster.transform.parent = aiFatherSet.transform;
            _monster.GetComponent<AImove>().aimoveState            = aiMoveState.ai1;
            _monster.GetComponent<AImove>().pointObj               = movemanagerObj.GetComponent<moveManager>().cMonsterPoint[i];

            _monster.GetComponent<AImove>().specialPoint = 0;
            _monster.GetComponent<AImove>().initialAImove();

            _monster.GetComponent<PathFind>().findRenZhi();
            _monster.GetComponent<PathFind>().setActive();
            _monster.GetComponent<AImove>().moveSpeed = _monster.GetComponent<AIproperty>().aiSpeed;
        }
    }//二关

    /// <summary>
    /// Like leveltwo but with five zombies, so zombiess and cMonsterPoint need five entries.
    /// </summary>
    public void levelthree() {
        for (int i = 0; i < 5; i++) {
            GameObject _hostage = Instantiate(hostage[UnityEngine.Random.Range(0, hostage.Length)], transform.position, Quaternion.identity) as GameObject;
            _hostage.transform.parent = GameObject.Find("renzhiManager").transform;
            _hostage.name = "renzhi" + i;
            _hostage.GetComponent<AIblood>().initialAIblood();

            _hostage.GetComponent<AImove>().aimoveState            = aiMoveState.ai0;
            _hostage.GetComponent<AImove>().pointObj               = movemanagerObj.GetComponent<moveManager>().lpObj[i];
            _hostage.GetComponent<AImove>().initialAImove();
            _hostage.GetComponent<AImove>().moveSpeed = _hostage.GetComponent<AIproperty>().aiSpeed;
        }
        for (int i = 0; i < 5; i++) {
            GameObject _monster = Instantiate(zombiess[i],transform.position,Quaternion.identity) as GameObject;
            if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                // Difficulty 0 and 1 both give 100 here; only difficulty 2 raises it, to 200.
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[1];
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[1];
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[2];
            }
            _monster.GetComponent<AIblood>().initialAIblood();
            _monster.transform.parent = aiFatherSet.transform;
            _monster.GetComponent<AImove>().aimoveState            = aiMoveState.ai1;
            _monster.GetComponent<AImove>().pointObj               = movemanagerObj.GetComponent<moveManager>().cMonsterPoint[i];

            _monster.GetComponent<AImove>().specialPoint = 0;
            _monster.GetComponent<AImove>().initialAImove();

            _monster.GetComponent<PathFind>().findRenZhi();
            _monster.GetComponent<PathFind>().setActive();
            _monster.GetComponent<AImove>().moveSpeed = _monster.GetComponent<AIproperty>().aiSpeed;
        }
    }//三关

    /// <summary>
    /// Five hostages and five zombies as in levelthree, but the zombies are named zombies0 to
    /// zombies4 and skip the specialPoint reset. The cMonsterPoint list is emptied afterwards.
    /// </summary>
    public void levelfour() {
        for (int i = 0; i < 5; i++) {
            GameObject _hostage = Instantiate(hostage[UnityEngine.Random.Range(0, hostage.Length)], transform.position, Quaternion.identity) as GameObject;
            _hostage.transform.parent = GameObject.Find("renzhiManager").transform;
            _hostage.name = "renzhi" + i;
            _hostage.GetComponent<AIblood>().initialAIblood();

            _hostage.GetComponent<AImove>().aimoveState            = aiMoveState.ai0;
            _hostage.GetComponent<AImove>().pointObj               = movemanagerObj.GetComponent<moveManager>().lpObj[i];
            _hostage.GetComponent<AImove>().initialAImove();
            _hostage.GetComponent<AImove>().moveSpeed = _hostage.GetComponent<AIproperty>().aiSpeed;



        }
        for (int i = 0; i < 5; i++) {
            GameObject _monster = Instantiate(zombiess[i], transform.position, Quaternion.identity) as GameObject;
            _monster.transform.parent = aiFatherSet.transform;
            // Only these opening zombies get names containing zombies, the text findthehostage
            // looks for in collision contacts.
            _monster.name = "zombies" + i;
            if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[1];
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[1];
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                _monster.GetComponent<AIproperty>().aiBlood = aiblood[2];
            }
            _monster.GetComponent<AIblood>().initialAIblood();
            _monster.GetComponent<AImove>().aimoveState            = aiMoveState.ai1;
            _monster.GetComponent<AImove>().pointObj               = movemanagerObj.GetComponent<moveManager>().cMonsterPoint[i];
            _monster.GetComponent<AImove>().initialAImove();

			_monster.GetComponent<PathFind>().findRenZhi();
			_monster.GetComponent<PathFind>().setActive();
            _monster.GetComponent<AImove>().moveSpeed = _monster.GetComponent<AIproperty>().aiSpeed;
        }
        // Clearing runs after all five zombies took their points. While the list stays empty,
        // initialJennifer's loop runs zero times.
        movemanagerObj.GetComponent <moveManager>().cMonsterPoint.Clear();
    }//四关

    /// <summary>
    /// Spawns one bing[1] monster on each cMonsterPoint, removing each point it uses, so a later
    /// call finds the list empty and spawns none.
    /// </summary>
    public void initialJennifer() {
        for (int i = moveManager.movemanager.cMonsterPoint.Count - 1; i >= 0; i--) {
            GameObject _monster = Instantiate(bing[1], transform.position, Quaternion.identity) as GameObject;
            _monster.name = "xiaoguaishuaxin";
            // Both level branches set the same health, aiblood by difficulty. A level outside 0 to
            // 3 keeps the prefab's aiBlood.
            if (PlayerPrefs.GetInt("level") == 0 || PlayerPrefs.GetInt("level") == 1 || PlayerPrefs.GetInt("level") == 2) {
                if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                    _monster.GetComponent<AIproperty>().aiBlood = aiblood[0];
                } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                    _monster.GetComponent<AIproperty>().aiBlood = aiblood[1];
                } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                    _monster.GetComponent<AIproperty>().aiBlood = aiblood[2];
                }
            } else if (PlayerPrefs.GetInt("level") == 3) {
                if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                    _monster.GetComponent<AIproperty>().aiBlood = aiblood[0];
                } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                    _monster.GetComponent<AIproperty>().aiBlood = aiblood[1];
                } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                    _monster.GetComponent<AIproperty>().aiBlood = aiblood[2];
                }
            }
            _monster.GetComponent<AIblood>().initialAIblood();
            _monster.transform.parent = aiFatherSet.transform;
            // Levels 0 and 2 give state ai6 and levels 1 and 3 give ai11. Any other level leaves
            // the prefab's state.
            if (PlayerPrefs.GetInt("level") == 0 || PlayerPrefs.GetInt("level") == 2) {
                _monster.GetComponent<AImove>().aimoveState = aiMoveState.ai6;
            } else if (PlayerPrefs.GetInt("level") == 1 || PlayerPrefs.GetInt("level") == 3) {
                _monster.GetComponent<AImove>().aimoveState = aiMoveState.ai11;
            }
            _monster.GetComponent<AImove>().pointObj = movemanagerObj.GetComponent<moveManager>().cMonsterPoint[i];
            // The loop runs from the end, so removing the point just assigned moves none still to come.
            movemanagerObj.GetComponent<moveManager>().cMonsterPoint.Remove(movemanagerObj.GetComponent<moveManager>().cMonsterPoint[i]);

            _monster.GetComponent<AImove>().initialAImove();
            _monster.GetComponent<AImove>().moveSpeed = _monster.GetComponent<AIproperty>().aiSpeed;
        }

    }
    /// <summary>
    /// Spawns one bing[0] boss flagged with bossbiaozhi 1 on mp0 of monster1, level 1's first
    /// monster point, which initialJennifer may already have taken out of cMonsterPoint.
    /// gameManager.timeAlgorithm calls it once, on level 1 only. Health is fixed per difficulty at
    /// 100, 200 or 400, double the aiblood values.
    /// </summary>
    public void initialBossTwo() {
        GameObject _monster = Instantiate(bing[0], transform.position, Quaternion.identity) as GameObject;
        _monster.name = "xiaoguaishuaxin";
        _monster.GetComponent<AIproperty>().bossbiaozhi = 1;
        if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
            _monster.GetComponent<AIproperty>().aiBlood = 100;
        } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
            _monster.GetComponent<AIproperty>().aiBlood = 200;
        } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
            _monster.GetComponent<AIproperty>().aiBlood = 400;
        }
        _monster.GetComponent<AIblood>().initialAIblood();
        _monster.transform.parent = aiFatherSet.transform;
        _monster.GetComponent<AImove>().aimoveState = aiMoveState.ai7;
        _monster.GetComponent<AImove>().pointObj = movemanagerObj.GetComponent<moveManager>().obj[1].FindChild("mp0");

        _monster.GetComponent<AImove>().initialAImove();
        _monster.GetComponent<AImove>().moveSpeed = _monster.GetComponent<AIproperty>().aiSpeed;

    }

    /// <summary>
    /// Calls chongfu every frame while gameManager.currentlevelNumber is below a limit set per
    /// level and difficulty. The limits equal the levelNumber targets in gameManager's level0 to
    /// level3. For example, level 1 on difficulty 2 stops refilling at 20, the same count passGame
    /// needs for a win.
    /// </summary>
    public void uplevelmonster() {
        if (levelTab == 0) {
            if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                if (gameManager.gamemanager.currentlevelNumber < 9) {
                    chongfu();
                }
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                if (gameManager.gamemanager.currentlevelNumber < 12) {
                    chongfu();
                }
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                if (gameManager.gamemanager.currentlevelNumber < 15) {
                    chongfu();
                }
            }
        }
        // This if starts a new chain, but levelTab holds a single value, so at most one branch
        // runs per frame.
        if (levelTab == 1) {
            if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                if (gameManager.gamemanager.currentlevelNumber < 11) {
                    chongfu();
                }
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                if (gameManager.gamemanager.currentlevelNumber < 14) {
                    chongfu();
                }
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                if (gameManager.gamemanager.currentlevelNumber < 20) {
                    chongfu();
                }
            }
        } else if (levelTab == 2) {
            if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                if (gameManager.gamemanager.currentlevelNumber < 12) {
                    chongfu();
                }
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                if (gameManager.gamemanager.currentlevelNumber < 15) {
                    chongfu();
                }
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                if (gameManager.gamemanager.currentlevelNumber < 18) {
                    chongfu();
                }
            }
        } else if (levelTab == 3) {
            if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                if (gameManager.gamemanager.currentlevelNumber < 11) {
                    chongfu();
                }
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                if (gameManager.gamemanager.currentlevelNumber < 14) {
                    chongfu();
                }
            } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                if (gameManager.gamemanager.currentlevelNumber < 20) {
                    chongfu();
                }
            }
        }

    }

    /// <summary>
    /// Does nothing until upenemynumber reaches 3. Then it spawns one random zombie on each
    /// adGetLevelPoint entry, empties that list and sets the counter back to 0. For example,
    /// counter 3 with two points gives two zombies, while counter 3 with no points spawns none but
    /// still resets the counter.
    /// </summary>
    public void chongfu() {
        if (upenemynumber >= 3) {
            // The count comes from the static moveManager.movemanager but the points come from
            // movemanagerObj's component, so both must be the same instance for the index to stay
            // inside the list.
            int i = moveManager.movemanager.adGetLevelPoint.Count;
            for (int j = 0; j < i; j++) {
                GameObject _monster = Instantiate(zombiess[UnityEngine.Random.Range(0, zombiess.Length)], transform.position, Quaternion.identity) as GameObject;
                _monster.transform.parent = aiFatherSet.transform;

                // Health follows the opening spawns: levels 0 and 1 use aiblood by difficulty, and
                // levels 2 and 3 give 100 on difficulty 0.
                if (levelTab == 0 || levelTab == 1) {
                    if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                        _monster.GetComponent<AIproperty>().aiBlood = aiblood[0];
                    } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                        _monster.GetComponent<AIproperty>().aiBlood = aiblood[1];
                    } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                        _monster.GetComponent<AIproperty>().aiBlood = aiblood[2];
                    }
                } else if (levelTab == 2 || levelTab == 3) {
                    if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
                        _monster.GetComponent<AIproperty>().aiBlood = aiblood[1];
                    } else if (PlayerPrefs.GetInt("leveldifficulty") == 1) {
                        _monster.GetComponent<AIproperty>().aiBlood = aiblood[1];
                    } else if (PlayerPrefs.GetInt("leveldifficulty") == 2) {
                        _monster.GetComponent<AIproperty>().aiBlood = aiblood[2];
                    }
                }

                _monster.GetComponent<AIblood>().initialAIblood();
                _monster.GetComponent<AImove>().aimoveState            = aiMoveState.ai1;
                _monster.GetComponent<AImove>().pointObj               = movemanagerObj.GetComponent<moveManager>().adGetLevelPoint[j];
                _monster.GetComponent<AImove>().initialAImove();

				_monster.GetComponent<PathFind>().findRenZhi();
				_monster.GetComponent<PathFind>().setActive();
                _monster.GetComponent<AImove>().moveSpeed = _monster.GetComponent<AIproperty>().aiSpeed;
            }
            // Clearing after the loop means the next wave only uses points added after this one.
            movemanagerObj.GetComponent<moveManager>().adGetLevelPoint.Clear();
            upenemynumber = 0;
        }
    }

    /// <summary>
    /// Destroys the GameObject of every active AImove under aiFatherSet, including aiFatherSet
    /// itself if it has one. GetComponentsInChildren skips inactive objects by default, and
    /// hostages under renzhiManager are not touched. Destroy takes effect later in the frame.
    /// </summary>
    public void deleteenemy() {
        a_aimove = aiFatherSet.GetComponentsInChildren<AImove>();
        foreach (var item in a_aimove) {
            Destroy(item.gameObject);
        }
    }

    private AImove[] a_aimove;
    /// <summary>
    /// chongfu compares this counter with 3 and resets it to 0 after each wave.
    /// </summary>
    public int upenemynumber;
    /// <summary>
    /// Maps a name to a list of objects, with no duplicates inside one list. addColl fills it and
    /// deleteZombiesAtt takes objects out.
    /// </summary>
    public Dictionary<string, List<GameObject>> dicColl = new Dictionary<string, List<GameObject>>();

    /// <summary>
    /// Adds obj under name, creating the list on first use. An object already in that list is
    /// skipped, though the same object may sit under several names.
    /// </summary>
    public void addColl(string name, GameObject obj) {
        if (dicColl.ContainsKey(name)) {
            List<GameObject> lst = dicColl[name];
            if(!lst.Contains(obj)) {
                lst.Add(obj);
            }
            // List is a reference type, so the Add above already changed the stored list; this
            // stores the same reference again.
            dicColl[name] = lst;
        } else {
            List<GameObject> lst = new List<GameObject>();
            lst.Add(obj);
            dicColl.Add(name, lst);
        }
    }

    /// <summary>
    /// Removes obj from every list that holds it. Only list contents change, not the dictionary, so
    /// the foreach stays valid; keys whose lists become empty remain.
    /// </summary>
    public void deleteZombiesAtt(GameObject obj) {
        foreach (KeyValuePair<string, List<GameObject>> item in dicColl) {
            if (item.Value.Contains(obj)) {
                item.Value.Remove(obj);
            }
        }
    }
    public int i_bing;

}
