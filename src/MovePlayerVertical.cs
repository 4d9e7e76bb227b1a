/*
 * Player controller for the vertical level. It moves with keyboard or tilt, applies a weaker
 * capped gravity and pushes rigidbodies. It shows a helper image once as the player advances and
 * hides it again later. The run is lost when the camera gets ahead, the player leaves the side
 * bounds or an Enemy is touched. Each loss decrements saved "Live" once, hides the image, pauses
 * time and shows the in-game menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class MovePlayerVertical : MonoBehaviour
{
    [SerializeField] private GameObject _cam;
    [SerializeField] private GameObject _player;
    [SerializeField] private Canvas menuInGame;
    [SerializeField] private Button button;
    public float moveSpeed = 5.6f;
    /// <summary>
    /// Weaker gravity than Move: the grounded pull is −1, with a −5 limit. At moveSpeed 5.6, grav ×
    /// moveSpeed builds the fall speed by 11.2 per second, so the limit is reached in about 0.36 s.
    /// </summary>
    private float gravMin = -1f;
    private float gravMax = -5;
    private float grav = -2f;
    private Vector3 accel = Vector3.zero;
    public int inputValue = 1;
    public float power = 8f;
    private CharacterController character;
    private ControllerColliderHit hitController;
    private float gravitation;
    private int levelID;
    /// <summary>
    /// imageShown makes the image appear only once, the first time z reaches -41.
    /// </summary>
    int imageShown;
    public float moveSp;
    [SerializeField] GameObject image;
    void Start()
    {
         gravitation = gravMin;
        character = GetComponent<CharacterController>();
       // timeScale persists across scenes, so a pause from an earlier loss is undone here.
       Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Starts hidden, so it only appears through the z check in Update.
        image.SetActive(false);
    }

    /// <summary>
    /// Update keeps running while paused, so this stops "Live" from being lowered more than once.
    /// </summary>
    bool liveValue = true;
	// Update is called once per frame
	void Update () 
	{

        if(_player.transform.position.z >= -41 && imageShown == 0)
        {
            imageShown = 1;
            image.SetActive(true);
        }

        // The image is hidden from z 32 on. It does not come back, because imageShown stays 1.
        if(_player.transform.position.z >= 32)
        {
            image.SetActive(false);
        }
        // In both branches, the camera being more than 4 units ahead of the player ends the run.
        // Example: camera at −40 and player at −45 is a 5-unit gap, which loses.
        if(_cam.transform.position.z > _player.transform.position.z + 4)
        {
            image.SetActive(false);

            if(_cam.transform.position.z < -45f)
            {
                if (_cam.transform.position.z > _player.transform.position.z + 4)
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
                image.SetActive(false);
                Time.timeScale = 0;
                menuInGame.enabled = true;
                button.enabled = false;
            }

        }

        // A saved positive speed overrides the default; an unset key reads as 0 and is ignored.
        if (PlayerPrefs.GetFloat("MoveSpeed") > 0)
        {
            moveSpeed = PlayerPrefs.GetFloat("MoveSpeed");

        }
        Vector3 totalMovement = Vector3.zero;

        if(inputValue == 1)
        {
            totalMovement.z = Input.GetAxis("Vertical")*moveSpeed;
            totalMovement.x = Input.GetAxis("Horizontal") * moveSpeed;
           

            // The clamp keeps diagonal input from exceeding moveSpeed: full forward plus full
            // sideways is about 7.9 before the clamp, 5.6 after.
            totalMovement = Vector3.ClampMagnitude(totalMovement, moveSpeed);
            
        }
        else
        {
            totalMovement.z = Input.acceleration.y * moveSpeed;
            totalMovement.x = Input.acceleration.x * moveSpeed;
            totalMovement = Vector3.ClampMagnitude(totalMovement, moveSpeed);
        }
        
 
        if (!character.isGrounded)
        {
            
            gravitation += grav * moveSpeed * Time.deltaTime;
            if (gravitation < gravMax)
            {
                gravitation = gravMax;

            }
        }
        else
        {
            // There is no surface push-off here, unlike Move.
            gravitation = gravMin;

        }

        totalMovement.y = gravitation;
        // y is set before scaling, so gravity is also applied per frame.
        totalMovement *= Time.deltaTime;

     
        character.Move(totalMovement );
        // Leaving the lane, with x outside −5.76 to 5.63, counts as a loss after the move is
        // applied.
        if (transform.position.x < -5.76f || transform.position.x > 5.63f)
        {
            if (liveValue == true)
            {
                int liveTemp = PlayerPrefs.GetInt("Live");
                PlayerPrefs.SetInt("Live", liveTemp - 1);
                liveValue = false;
            }
            image.SetActive(false);
            Time.timeScale = 0;
            menuInGame.enabled = true;
            button.enabled = false;
        }
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        hitController = hit;

        if(hit.gameObject.GetComponent<Enemy>() != null)
        {
            if (liveValue == true)
            {
                int liveTemp = PlayerPrefs.GetInt("Live");
                PlayerPrefs.SetInt("Live", liveTemp - 1);
                liveValue = false;
            }
            image.SetActive(false);
            Time.timeScale = 0;
            menuInGame.enabled = true;
            button.enabled = false;
        }

        Rigidbody body = hit.collider.attachedRigidbody;
        // y is zeroed, so pushed rigidbodies only slide horizontally.
        Vector3 addForce = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);

        if (body != null && !body.isKinematic)
        {
            // For power 8, velocity is the move direction times about 3.81.
            body.velocity = addForce * power / 2.1f ;
        }
    }

    void OnLevelWasLoaded(int level)
    {
        // Only recorded and logged in this class.
        levelID = level;
        Debug.Log(levelID);
    }
}
