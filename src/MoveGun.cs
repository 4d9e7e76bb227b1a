using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Steers the player's CharacterController from keyboard or tilt, fires shots, and ends the run
/// (one life off, pause, level menu) on falling, enemy contact or lagging behind the camera.
/// </summary>
public class MoveGun : MonoBehaviour
{
    public float moveSpeed = 5.6f; private float gravMin = -1.6f, gravMax = -15f, grav = -9.6f;
    [SerializeField] private GameObject _cam, _player, Gun;
    public int inputValue = 1;//включить поворот экрна с помощью акселерометра
    public float power = 8f;//сила толчка
    private Vector3 accel = Vector3.zero;
    [SerializeField] private Canvas menuInGame;
    [SerializeField] private Button button;
    private CharacterController character;//контроллер
    private ControllerColliderHit hitController;
    private float gravitation;//сила гравитации
    private int levelID;
    private bool liveValue = true;
    public float moveSp, zero;
    void Start()
    {
        gravitation = gravMin;
        character = GetComponent<CharacterController>();
        Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;//экран телефона не засыпает

    }

    // Update is called once per frame
    void Update()
    {
        // The player counts as lost once the camera is more than 20 units ahead of it on z.
        if (_cam.transform.position.z > _player.transform.position.z + 20)//если игрок вылетел за границу экрана
        {

            // Past z 40 the allowed lag grows to 25 units before the run ends; before that, 20 is
            // enough.
            if (_cam.transform.position.z > 40)//если игрок проходит уровень до конца и источен
            {
                if (_cam.transform.position.z > _player.transform.position.z + 25)//если игрок проходит уровень до конца и источен
                {
                    // liveValue makes sure only one life is taken per run, even though this check
                    // repeats every frame while paused.
                    if (liveValue)//минус одна жизни
                    {
                        int live = PlayerPrefs.GetInt("Live");
                        PlayerPrefs.SetInt("Live", live - 1);
                        liveValue = false;
                    }
                    // timeScale 0 stops Time.deltaTime-driven movement, but Update keeps running.
                    Time.timeScale = 0;//приостонавливам иргу
                    menuInGame.enabled = true;//показываем пользоватню меню уровня
                    button.enabled = false;
                }

            }
            else//если не истечен все равно минус одна жизни
            {
                if (liveValue)
                {
                    int live = PlayerPrefs.GetInt("Live");
                    PlayerPrefs.SetInt("Live", live - 1);
                    liveValue = false;
                }
                Time.timeScale = 0;
                menuInGame.enabled = true;
                button.enabled = false;
            }
        }
        // A saved MoveSpeed of zero or less (including a missing key) keeps the inspector value.
        if (PlayerPrefs.GetFloat("MoveSpeed") > 0)//смотрим скорость на каком уровне игрок остановился
        {
            moveSpeed = PlayerPrefs.GetFloat("MoveSpeed");//сетим ее
        }

        //смотрим с какой стороны системы ориентации поворота экрана
        Vector3 holder = Vector3.zero;//вывод движения
        if (inputValue == 1)//если ориентации экрана слева
        {
            holder.x = Input.GetAxis("Horizontal") * moveSpeed;//двигаем игрока по х
            holder.z = Input.GetAxis("Vertical") * (moveSpeed + moveSp);//вперед и назад
            // ClampMagnitude caps the combined speed, so the extra moveSp on z can never push the
            // total past moveSpeed.
            holder = Vector3.ClampMagnitude(holder, moveSpeed);//сетим движения
        }
        else// если ориентация справа
        {
            holder.z = Input.acceleration.y * (moveSpeed + moveSp);//вперед и назад
            holder.x = Input.acceleration.x * moveSpeed;//двигаем по х
            holder = Vector3.ClampMagnitude(holder, moveSpeed);//сетим значения
        }

        if (!character.isGrounded)//если не стоим на поверхности
        {
            // The fall speed grows by grav*moveSpeed per second; with the defaults that is
            // -9.6*5.6, about -53.8 per second, so it reaches the -15 cap in roughly a quarter of
            // a second.
            gravitation += grav * moveSpeed * Time.deltaTime;//добавляем гравитацию персоанжу
            // gravMax is the most negative value allowed, so this acts as a terminal fall speed.
            if (gravitation < gravMax)//если нет ограничений где стоим
            {
                gravitation = gravMax;//задаем ограничевающею линию тогда
            }
        }
        else//если стоим
        {
            // A small steady downward pull while grounded keeps isGrounded true on the next Move.
            gravitation = gravMin;//меняем гравитацию чтобы игрока тяновло к земле
            // hitController is only set after the first collision, so this reads a default normal
            // until one happens.
            if (Vector3.Dot(holder, hitController.normal) < 0.1f)//если ударелись в динамический упод с низу с опред силой
            {
                holder += hitController.normal * 5.5f;//сетим сему и толкам персонажа
            }
        }

        // One shot per press: a touch that ends, or (keys) the frame Jump goes down.
        if (Input.touchCount > 0 || Input.GetButtonDown("Jump"))//если пользователь касается экрана
        {
            if (inputValue != 1)//еси ориентация справа
            {
                if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)//если коснулся экрана
                {
                    GameObject shot = Instantiate(Gun);//создаем игровой обьект ранца
                    shot.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 1);//задаем ему позицию
                    shot.GetComponent<MoveNewGun>().value = true;//запускаем создание ранца
                }
            }
            else if (Input.GetButtonDown("Jump") || Input.GetTouch(0).phase == TouchPhase.Ended)//выполняем действия выши в  if и иначе не зависимо от ориентации
            {
                GameObject shot = Instantiate(Gun);
                shot.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 1);
                shot.GetComponent<MoveNewGun>().value = true;
            }

        }

        holder.y = gravitation;//сетим гравитацию
        // Scaling after the gravity is set converts the whole vector to a per-frame distance.
        holder *= Time.deltaTime;//меняем скорость когда респим а-то слишком быстро все будет
        character.Move(holder);//двигаем игрока

        // Falling below y -14 counts as a fall off the level.
        if (transform.position.y < -14)//если вылетел с под поверхности
        {
            if (liveValue)//минус жизнь
            {
                int live = PlayerPrefs.GetInt("Live");
                PlayerPrefs.SetInt("Live", live - 1);
                liveValue = false;
            }
            Time.timeScale = 0;//приостонавливаем игру
            menuInGame.enabled = true;//показываем меню на усдшный уровень
            button.enabled = false;
        }
    }

    /// <summary>
    /// Stores the last hit so Update can use its normal; enemy contact ends the run.
    /// </summary>
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        hitController = hit;
        if (hit.gameObject.GetComponent<Enemy>())//если столкнулись с чем то
        {
            if (liveValue)//минус одна жизнь
            {
                int live = PlayerPrefs.GetInt("Live");
                PlayerPrefs.SetInt("Live", live - 1);
                liveValue = false;
            }
            Time.timeScale = 0;
            menuInGame.enabled = true;
            button.enabled = false;
        }
        Rigidbody body = hit.collider.attachedRigidbody;
        // zero scales the vertical push; at 0 the pushed body gets no y velocity.
        Vector3 pushDir = new Vector3(hit.moveDirection.x, hit.moveDirection.y * zero, hit.moveDirection.z);
        if (body != null && !body.isKinematic)//если существует компонент в обекте и он поверженый игрок проталкивает его
        {
            // For example, a push direction of (1,0,0) with power 8 gives a velocity of about 3.8.
            body.velocity = pushDir * power / 2.1f;

        }
    }
    void OnLevelWasLoaded(int level)
    {
        levelID = level;
        Debug.Log(levelID);
    }
}
