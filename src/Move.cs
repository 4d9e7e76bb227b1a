/*
 * Player controller for the main levels. It works like CrazeMove, except that tilt input maps
 * acceleration.x to sideways and acceleration.y to forward. Update checks camera lag and reads the
 * saved speed. It then builds a keyboard or tilt move, applies capped gravity and moves the
 * CharacterController. The collision callback stores the last contact, ends the run on Enemy
 * contact and pushes non-kinematic rigidbodies. Each loss decrements saved "Live" once, sets
 * timeScale to 0, enables the menu canvas and disables the button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Move : MonoBehaviour
{
    public float moveSpeed = 5.6f;
    private float gravMin = -1.6f;
    private float gravMax = -15;
    private float grav = -9.6f;
    private Vector3 accel = Vector3.zero;

    [SerializeField] private GameObject _cam;
    [SerializeField] private GameObject _player;
    [SerializeField] private Canvas menuInGame;
    [SerializeField] private Button button;
    public int inputValue = 1;
    public float power = 8f;
    private CharacterController character;
    private ControllerColliderHit hitController;
    private float gravitation;
    private int levelID;

    void Start()
    {
        // Logs how many lives are stored when the level starts.
        Debug.Log(PlayerPrefs.GetInt("Live") + "жизней");
         gravitation = gravMin;
        character = GetComponent<CharacterController>();
       // timeScale carries over between scenes, so a paused value left by a previous loss is
       // cleared here.
       Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    /// <summary>
    /// Losing keeps being detected every frame while paused, because Update still runs; this guard
    /// limits the life loss to one.
    /// </summary>
    bool liveValue = true;
	// Update is called once per frame
	void Update () 
	{
       
        // Before the camera reaches z 40, a gap of over 15 units between camera and player loses.
        // After that, the gap must pass 20. Example: camera at 30 and player at 14 is a 16-unit
        // gap, which loses.
        if(_cam.transform.position.z > _player.transform.position.z + 15)
        {
            if (_cam.transform.position.z > 40f)
            {
                if(_cam.transform.position.z > _player.transform.position.z + 20f)
                {
                    if (liveValue == true)
                    {
                        int liveTemp = PlayerPrefs.GetInt("Live");
                        PlayerPrefs.SetInt("Live", liveTemp - 1);
                        liveValue = false;
                    }
                    
                    Time.timeScale = 0;
                    menuInGame.enabled = true;
                    button.enabled = false;
                }
            }
            else
            {
                if (liveValue == true)
                {
                    int liveTemp = PlayerPrefs.GetInt("Live");
                    PlayerPrefs.SetInt("Live", liveTemp - 1);
                    liveValue = false;
                }
                
                Time.timeScale = 0;
                menuInGame.enabled = true;
                button.enabled = false;
            }
             
        }

        // Only a positive saved speed replaces moveSpeed, because an unset key reads as 0.
        if (PlayerPrefs.GetFloat("MoveSpeed") > 0)
        {
            moveSpeed = PlayerPrefs.GetFloat("MoveSpeed");

        }
        Vector3 totalMovement = Vector3.zero;

        if (inputValue == 1)
        {
            totalMovement.x = (Input.GetAxis("Horizontal")*moveSpeed);
            // At full forward input the clamp cuts the extra moveSp away. At Vertical 0.5 with
            // moveSpeed 5.6 and moveSp 2, z is 3.8.
            totalMovement.z = Input.GetAxis("Vertical") * (moveSpeed + moveSp);

            totalMovement = Vector3.ClampMagnitude(totalMovement, moveSpeed);
        }
        else
        {
            // Device tilt maps directly: forward from acceleration.y and sideways from
            // acceleration.x, both capped by the same clamp.
            totalMovement.z = Input.acceleration.y * (moveSpeed + moveSp);
            totalMovement.x = Input.acceleration.x * moveSpeed;

            totalMovement = Vector3.ClampMagnitude(totalMovement, moveSpeed);
        }

        
        if (!character.isGrounded)
        {
            
            // The fall speed builds at 9.6 × moveSpeed per second. At 5.6 that is about 53.8, so
            // it reaches −15 from −1.6 in roughly a quarter second.
            gravitation += grav * moveSpeed * Time.deltaTime;
            if (gravitation < gravMax)
            {
                gravitation = gravMax;

            }
        }
        else
        {
            gravitation = gravMin;
            // The contact from the last Move is used to push the player off a surface when the
            // move heads into it (dot product under 0.1).
            if ((Vector3.Dot(totalMovement, hitController.normal)) < 0.1f)
            {
                totalMovement += hitController.normal * 5.5f;
            }
        }

        totalMovement.y = gravitation;
        // Gravity is written into y before the deltaTime multiply, so all three axes are scaled to
        // this frame together.
        totalMovement *= Time.deltaTime;

     
        character.Move(totalMovement );

        

        // Dropping below y −14 ends the run.
        if (transform.position.y < -14)
        {
            if (liveValue == true)
            {
                int liveTemp = PlayerPrefs.GetInt("Live");
                PlayerPrefs.SetInt("Live", liveTemp - 1);
                liveValue = false;
            }
            Time.timeScale = 0;
            menuInGame.enabled = true;
            button.enabled = false;
        }
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Stored for the next frame's grounded push check.
        hitController = hit;

        if (hit.gameObject.GetComponent<Enemy>() != null)
        {
            if(liveValue == true)
            {
                int liveTemp = PlayerPrefs.GetInt("Live");
                PlayerPrefs.SetInt("Live", liveTemp - 1);
                liveValue = false;
            }
            Time.timeScale = 0;
            menuInGame.enabled = true;
            button.enabled = false;
        }

        Rigidbody body = hit.collider.attachedRigidbody;
        // Multiplying by zero lets the inspector decide how much of the vertical direction goes
        // into the push.
        Vector3 addForce = new Vector3(hit.moveDirection.x, hit.moveDirection.y * zero, hit.moveDirection.z);

        if (body != null && !body.isKinematic)
        {
            // Sets velocity outright: the move direction times power / 2.1, which is about 3.81
            // for power 8.
            body.velocity = addForce * power / 2.1f ;
        }
    }

    void OnLevelWasLoaded(int level)
    {
        levelID = level;
        Debug.Log(levelID);
    }
    public float moveSp;
    public float zero;
}
