/*
 * Player controller for the settings scene. It applies the saved speed, moves by keyboard or tilt
 * with capped gravity, and pushes loose rigidbodies. Falling off reloads the current scene rather
 * than costing a life.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class SettingMove : MonoBehaviour
{
    public float moveSpeed = 5.6f;
    private float gravMin = -1.6f;
    private float gravMax = -15;
    private float grav = -9.6f;
    private Vector3 accel = Vector3.zero;
    public int inputValue = 1;
    private CharacterController character;
    private ControllerColliderHit hitController;
    

    void Start()
    {
         gravitation = gravMin;
        character = GetComponent<CharacterController>();
        // Undoes any pause carried over from another scene.
        Time.timeScale = 1;
       
    }
    float gravitation;
    /// <summary>
    /// Set by OnLevelWasLoaded, and 0 until that runs; the fall check reloads this scene index.
    /// </summary>
    int levelID;
    // Update is called once per frame
    void Update () 
	{
        if (PlayerPrefs.GetFloat("MoveSpeed") > 0)
        {
            moveSpeed = PlayerPrefs.GetFloat("MoveSpeed");
            
        }
        Vector3 totalMovement = Vector3.zero;
        if (inputValue == 1)
        {
            float hor = Input.GetAxis("Horizontal") * moveSpeed;
            float ver = Input.GetAxis("Vertical") * moveSpeed;
            if (hor != 0 || ver != 0)
            {
                totalMovement.x = hor;
                totalMovement.z = ver;
            }
            // The clamp limits diagonal keyboard input to moveSpeed.
            totalMovement = Vector3.ClampMagnitude(totalMovement, moveSpeed);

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
                gravitation = gravMin;

            }
            totalMovement.y = gravitation;
            totalMovement *= Time.deltaTime;


            character.Move(totalMovement);
        }
        else
        {
            totalMovement.z = Input.acceleration.y * moveSpeed;
            totalMovement.x = Input.acceleration.x * moveSpeed;

            totalMovement = Vector3.ClampMagnitude(totalMovement, moveSpeed);

            if (!character.isGrounded)
            {

                // Tilt mode uses a fixed 6.7 instead of moveSpeed, so the fall speed grows by
                // about 64.3 per second and hits −15 from −1.6 in about 0.21 s.
                gravitation += grav * 6.7f * Time.deltaTime;
                if (gravitation < gravMax)
                {
                    gravitation = gravMax;

                }
            }
            else
            {
                gravitation = gravMin;

            }
            totalMovement.y = gravitation;
            totalMovement *= Time.deltaTime;


            character.Move(totalMovement);
        }


        // Falling below y −14 reloads the scene recorded in levelID.
        if (transform.position.y < -14)
        {
            SceneManager.LoadScene(levelID, LoadSceneMode.Single);
        }
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        Rigidbody body = hit.collider.attachedRigidbody;
        Vector3 addForce = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);

        if (body != null && !body.isKinematic)
        {
            // Same push strength as power 8 in Move: about 3.81 times the move direction.
            body.velocity = addForce * 8f / 2.1f ;
        }
    }

    void OnLevelWasLoaded(int level)
    {
        levelID = level;
        Debug.Log(levelID);
    }
}
