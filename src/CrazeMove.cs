/*
 * Drives the player's CharacterController and ends the run on several lose conditions. Each frame,
 * Update checks whether the camera has got too far ahead, then reads a saved speed. It builds a
 * move from keyboard or accelerometer, applies gravity and calls Move, which fires
 * OnControllerColliderHit. That callback stores the contact used for the next frame's ground push,
 * ends the run on touching an Enemy, and shoves loose rigidbodies. Every loss lowers the saved
 * "Live" count once, pauses time and shows the in-game menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class CrazeMove : MonoBehaviour
{
    public float moveSpeed = 5.6f;
    /// <summary>
    /// gravMin is the small downward pull while grounded, and gravMax is the fastest fall allowed.
    /// grav is the fall acceleration, scaled by moveSpeed.
    /// </summary>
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
         // Time.timeScale is static and survives scene loads, so it is reset here in case an
         // earlier loss left it at 0.
         gravitation = gravMin;
        character = GetComponent<CharacterController>();
       Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    /// <summary>
    /// Update still runs while timeScale is 0, so the lose checks keep firing; this flag makes
    /// "Live" drop only once per run.
    /// </summary>
    bool liveValue = true;
	// Update is called once per frame
	void Update () 
	{

        // Camera-lag loss: before the camera passes z 40, being more than 15 units ahead of the
        // player loses; after that, the allowed gap widens to 20. Example: camera at 50 and player
        // at 32 is an 18-unit gap, so play goes on; player at 29 is a 21-unit gap and loses.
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

        // A missing key reads as 0, so the inspector speed stays unless a positive speed was
        // saved.
        if (PlayerPrefs.GetFloat("MoveSpeed") > 0)
        {
            moveSpeed = PlayerPrefs.GetFloat("MoveSpeed");

        }
        Vector3 totalMovement = Vector3.zero;

        if (inputValue == 1)
        {
            totalMovement.x = (Input.GetAxis("Horizontal")*moveSpeed);
            // Forward input is scaled by moveSpeed + moveSp, but the clamp caps the total at
            // moveSpeed. moveSp only shows at partial input: Vertical 0.5, moveSpeed 5.6 and
            // moveSp 2 give z = 3.8, which is under the cap.
            totalMovement.z = Input.GetAxis("Vertical") * (moveSpeed + moveSp);

            totalMovement = Vector3.ClampMagnitude(totalMovement, moveSpeed);
        }
        else
        {
            // In tilt mode the device axes are crossed: acceleration.y drives sideways x, and
            // negated acceleration.x drives forward z.
            totalMovement.x = Input.acceleration.y * (moveSpeed + moveSp);
            totalMovement.z -= Input.acceleration.x * moveSpeed;

            totalMovement = Vector3.ClampMagnitude(totalMovement, moveSpeed);
        }

        
        if (!character.isGrounded)
        {
            
            // With moveSpeed 5.6, the fall speed grows by about 53.8 per second, so it goes from
            // −1.6 to the −15 limit in about 0.25 s.
            gravitation += grav * moveSpeed * Time.deltaTime;
            if (gravitation < gravMax)
            {
                gravitation = gravMax;

            }
        }
        else
        {
            gravitation = gravMin;
            // hitController holds the contact from the previous Move. If the planned move points
            // into or along that surface (dot below 0.1), the surface normal times 5.5 is added to
            // push away.
            if ((Vector3.Dot(totalMovement, hitController.normal)) < 0.1f)
            {
                totalMovement += hitController.normal * 5.5f;
            }
        }

        totalMovement.y = gravitation;
        // Horizontal speed and gravity are both per-second values, so one multiply by deltaTime
        // turns the whole vector into this frame's displacement.
        totalMovement *= Time.deltaTime;

     
        character.Move(totalMovement );

        

        // Falling below y −14 counts as a loss, just like the camera and enemy checks.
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
        // Kept for the grounded push in the next Update.
        hitController = hit;

        if (hit.gameObject.GetComponent<Enemy>() != null)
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

        Rigidbody body = hit.collider.attachedRigidbody;
        // The vertical part is scaled by the zero field, so a value of 0 makes the push purely
        // horizontal.
        Vector3 addForce = new Vector3(hit.moveDirection.x, hit.moveDirection.y * zero, hit.moveDirection.z);

        if (body != null && !body.isKinematic)
        {
            // Velocity is set directly rather than adding force. With power 8, it is the hit
            // direction times about 3.81.
            body.velocity = addForce * power / 2.1f ;
        }
    }

    void OnLevelWasLoaded(int level)
    {
        // The loaded scene index is only stored and logged here.
        levelID = level;
        Debug.Log(levelID);
    }
    /// <summary>
    /// Extra forward speed for the keyboard; it is limited by the clamp above.
    /// </summary>
    public float moveSp;
    public float zero;
}
