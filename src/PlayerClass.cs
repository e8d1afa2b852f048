/*
 * Handles the player's touch control and death. A press that raycasts onto a ctrlCollider or
 * rePlayer object starts the drag, road scrolling, distance timing and the invincibility
 * countdown. Releasing anywhere stops all of them through StopPlayer. A trigger hit while tagged
 * Player stops the player, disables this script and hands over to BattleClass.DeadPlayer.
 */
using UnityEngine;

public class PlayerClass : MonoBehaviour
{
    public static PlayerClass _ins;
    private Animator playerAnimator;
    private GameObject deadEffect;
    private GameObject standEffect;
    public bool isMouseDown;
    public Transform playerTransform;
    void Awake()
    {
        _ins = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        playerAnimator =gameObject.GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        //检测鼠标左键是否按下
        if (Input.GetMouseButtonDown(0))
        {
            //Ray射线
            //Camera.main 获取主相机 从摄像机视口空间的点1绘制一条射线
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
           
            //碰撞检测帮手类
            RaycastHit hitInfo;
            //ray：射线，hitInfo：碰到碰撞体发出的返回信息，Mathf.Infinit：射线的检测距离
            bool isCollider = Physics.Raycast(ray, out hitInfo, Mathf.Infinity);
            if (isCollider)
            {
                // Presses that hit nothing or another tag leave the player idle.
                if (hitInfo.transform.tag == "ctrlCollider" || hitInfo.transform.tag == "rePlayer")
                {
                    UIManager._ins.HideUI(UIManager._ins.battleSetPanel);
                    //标记鼠标选中，移动玩家
                    isMouseDown = true;
                    //启动玩家移动特效
                    PlayerMoveEffect();
                    //鼠标选中，移动角色
                    ChildGameobjcet._ins.StartMove();
                    //鼠标选中，开始计时
                    BattleClass._ins.timeKeeping = true;
                    // Lets BattleClass's invincibility countdown tick only while the drag is held.
                    BattleClass._ins.invincibleKeep = true;
                    BannerAdmob._ins.HiddenBanner();
                
                }
            }
        }
        // A release is handled even if the press never started a drag, so StopPlayer can run on an
        // idle player.
        if (Input.GetMouseButtonUp(0))
        {
            UIManager._ins.ShowUI(UIManager._ins.battleSetPanel);
            StopPlayer();
            BannerAdmob._ins.ShowBanner();
        }
        if (isMouseDown)
        {
            // Moves toward the pointer projected 10 units in front of the camera. The factor
            // deltaTime*25 closes about 42% of the gap per frame at 60 fps; Lerp clamps factors
            // above 1, which snaps straight to the pointer.
            transform.position = Vector3.Lerp(transform.position,Camera.main.ScreenToWorldPoint(Input.mousePosition+new Vector3(0,0,10)), Time.deltaTime*25);
        }
    }
    
    //检测是否碰到边缘

    void checkPosition()
    {
        // Clamps the player into x -2.5 to 2.54 and y -3.71 to 5.7, and flattens z to 0.
        Vector3 position = transform.position;
        float x = position.x;
        float y = position.y;
       
        if (y < -3.71)
        {
            y = -3.71f;
        }
        if (y > 5.7)
        {
            y = 5.7f;
        }
        if (x < -2.5)
        {
            x = -2.5f;
        }
        if (x > 2.54)
        {
            x = 2.54f;
        }
        transform.position = new Vector3(x, y, 0);
    }
    /// <summary>
    /// Touching an obstacle kills the player only while tagged "Player"; DeadPlayer switches the tag
    /// to "rePlayer" until invincibility ends, and rebirthPlayer enables this script again.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (gameObject.tag == "Player")
        {
            StopPlayer();
            // Disabling this script stops Update, so input is ignored until rebirthPlayer
            // re-enables it.
            enabled = false;
            BattleClass._ins.DeadPlayer();
        }
    }
    //停止玩家
    public void StopPlayer()
    {
        // Also clears BattleClass's timing and invincibility flags, which pauses the distance
        // count and countdown, and stops the background animation.
        isMouseDown = false;
        PlayerStandEffect();
        ChildGameobjcet._ins.StopMove();
        BattleClass._ins.timeKeeping = false;
        BattleClass._ins.invincibleKeep = false;
        BgColor._ins.StopAnimation();
    }
    //玩家移动特效
    public void PlayerMoveEffect()
    {
        playerAnimator.SetBool("playerMove",true);
        // Child 4 is shown only while standing, and PlayerDeathEffect hides it too.
        gameObject.transform.GetChild(4).gameObject.SetActive(false);
    }
    //玩家站立特效
    public void PlayerStandEffect() 
    {
        playerAnimator.SetBool("playerMove",false);
        gameObject.transform.GetChild(3).gameObject.SetActive(false);
        gameObject.transform.GetChild(4).gameObject.SetActive(true);
    }
    //玩家死亡特效
    public void PlayerDeathEffect() 
    {
        BgColor._ins.bgDeadAnimation();
        CameraShake._ins.shake = 0.1f;
        musicManager._ins.PlayClip(musicManager._ins.gameOver);
        gameObject.transform.GetChild(3).gameObject.SetActive(true);
        gameObject.transform.GetChild(4).gameObject.SetActive(false);
        playerAnimator.SetTrigger("playerDead");
    }
}
