/*
 * Runs the player character each frame: input from CN drives a CharacterController, with
 * hand-rolled gravity and jumping, and the animator flags for running with or without a sword. It
 * also draws health, armour, bonus, score and money, and handles death by spawning a ragdoll.
 * Other scripts change its public Hp, HpBronik, StartHpBronik and HpBonus fields, and Body turns
 * those values into death, armour loss and a health cap. Statics shared across the scene (Cam,
 * Rotate_Logic, _money, and the Zombe and Bot_FoLvl scores) are set in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controll : MonoBehaviour
{
    /// <summary>
    /// Cleared to null when Hp runs out.
    /// </summary>
    public GameObject player;
    [SerializeField] public bool _startAnim = false;
    [SerializeField] public float SpeedMove = 0.2f;
    /// <summary>
    /// Health as a fraction from 0 to 1, drawn directly as the fill of HpPerson.
    /// </summary>
    public float Hp = 1;
    /// <summary>
    /// Vertical speed carried between frames by Gravity and used as the y of the move vector.
    /// </summary>
    [SerializeField] float _gravityForce;
    public float Speed
    {
        get { return SpeedMove; }
        set { SpeedMove = value; }
    }
    [SerializeField] public float JumpPower = 0;
    Vector3 _moveVector;
    [SerializeField] Animator _plAnimatorl;
    public Animator PlAnimator
    {
        set { }
        get { return _plAnimatorl; }
    }
    public GameObject Ragdoll;
    public Image HpPerson;
    public Image HpBronikUI;
    public bool StartHp;
    /// <summary>
    /// Armour as a fraction. Damage only takes Hp once this reaches 0 and StartHpBronik has been
    /// cleared.
    /// </summary>
    public float HpBronik = 1;
    public bool StartHpBronik = true;

    public MobileCN CN;
    public Text PointText;

    public Text UITextHpBonus;
    public int HpBonus;

    public int KIllSum;
   public int Id_WeaponDmg = -1;

    /// <summary>
    /// Zombe.Point, Bot_FoLvl.Point_Kl and the static flags are reset here because statics keep
    /// their values when a scene is reloaded.
    /// </summary>
    public void Start()
    {
        _plAnimatorl = GetComponent<Animator>();
        _plControll = GetComponent<CharacterController>();
        _money = PlayerPrefs.GetInt("Money");
        Zombe.Point = 0;
        Bot_FoLvl.Point_Kl = 0;
        // Time.timeScale is global and outlives scene loads, so a pause or choice panel that froze
        // time would keep the new scene frozen without this reset.
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }
        ActiveWp();
        Cam = true;
        Rotate_Logic = true;
    }
    public void Update()
    {
        // Overwritten every frame, so a value written by CommunicationZombie only lasts until the
        // next Update.
        PointText.text = "" + Zombe.Point;
        CommunicationUi();
        MoneyGame();
        Body();
        // Gravity runs before PlayerMovement, so a jump set on this frame's Space press is already
        // part of this frame's Move.
        Gravity();
        PlayerMovement();

        if (GoGame.Go == 2 || lvl == true)
        {
            RunAnimation();
        }
        else if (GoGame.Go == 1 || lvl != true)
        {
            Sword_Animation();
        }
    }

    CharacterController _plControll;
    [SerializeField] Transform _Camera;

    [SerializeField]
    float _jumpHeight;
    public void PlayerMovement()
    {
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
        _moveVector = Vector3.zero;
        _moveVector.x = CN.Horizontal() * SpeedMove;
        _moveVector.z = CN.Vertical() * SpeedMove;
        if (Rotate_Logic)
        {
            // Turning is skipped only when the angle is above 0 and at most 1 degree.
            // RotateTowards then turns by at most SpeedMove radians per frame.
            if (Vector3.Angle(transform.forward, _moveVector) > 1 || Vector3.Angle(transform.forward, _moveVector) == 0)
            {
                Vector3 direct = Vector3.RotateTowards(transform.forward, _moveVector, SpeedMove, 0);
                transform.rotation = Quaternion.LookRotation(direct);
            }
        }
        // y is set after the rotation check, so facing follows only the horizontal input.
        _moveVector.y = _gravityForce;
        // Everything, including the gravity value, is scaled by deltaTime here. So JumpPower and
        // _gravityForce are speeds in units per second.
        _plControll.Move(_moveVector * Time.deltaTime);
    }
    public void CommunicationZombie()
    {
        PointText.text = "" + Bot_FoLvl.Point_Kl;
    }
    public void Body()
    {
        if (Hp <= 0)
        {
            player = null;
            Instantiate(Ragdoll, transform.position, Quaternion.identity);
            gameObject.SetActive(false);
            Cam = false;
            // Clears the player reference on each zombie type so they stop chasing after death.
            Zombe._player = null;
            Zombe1._player = null;
            Zombe2._player = null;
            Zombe3._player = null;
            Zombe4._player = null;
        }
        if (HpBronik <= 0)
        {
            StartHpBronik = false;
        }

        // Caps healing, for example a +0.25 bonus taken at Hp 0.9 becomes 1 on the next frame.
        if (Hp > 1)
        {
            Hp = 1;
        }
    }
    public void Gravity()
    {
        if (!_plControll.isGrounded)
        {
            // Speed falls by 50 units per second squared while airborne, about 0.83 per frame at
            // 60 fps.
            _gravityForce -= 50f * Time.deltaTime;
        }
        else
        {
            // A small constant downward value while grounded, instead of a speed that keeps piling
            // up.
            _gravityForce = -1f;
        }
        if (Input.GetKeyDown(KeyCode.Space) && _plControll.isGrounded)
        {
            _gravityForce = JumpPower;
        }

    }
    public void RunAnimation()
    {
        _plAnimatorl.SetBool("Run_Sword", false);

        if (_moveVector.x != 0 || _moveVector.z != 0)
        {
            _plAnimatorl.SetBool("Run", true);
        }
        else
        {
            _plAnimatorl.SetBool("Run", false);
        }
    }
    public void Sword_Animation()
    {
        _plAnimatorl.SetBool("Run", false);

        if (_moveVector.x != 0 || _moveVector.z != 0)
        {
            _plAnimatorl.SetBool("Run_Sword", true);
        }
        else
        {
            _plAnimatorl.SetBool("Run_Sword", false);
        }
    }

    public void Jump()
    {
        // Moves the transform up at once by _jumpHeight, separate from the JumpPower path in
        // Gravity.
        _plControll.transform.Translate(Vector3.up * _jumpHeight);
    }

    public void CommunicationUi()
    {
        HpPerson.fillAmount = Hp;
        HpBronikUI.fillAmount = HpBronik;
        UITextHpBonus.text = "" + HpBonus;
    }

    public GameObject[] ActivGameobj;
    /// <summary>
    /// Only when GoGame.Go is 2: it shows the weapon object at index Odet.Id and hides the rest,
    /// and stores that index in Id_WeaponDmg. An Id outside 0 to 3 hides all of them and leaves
    /// Id_WeaponDmg unchanged (-1 at start). ActivGameobj needs at least Id+1 entries.
    /// </summary>
    public void ActiveWp()
    {
        if (GoGame.Go == 2)
        {
            switch (Odet.Id)
            {
                case 0:
                    {
                        Id_WeaponDmg = 0;
                        for (int i = 0; i < ActivGameobj.Length; i++)
                        {
                            ActivGameobj[i].SetActive(false);
                            ActivGameobj[0].SetActive(true);
                        }
                    }
                    break;
                case 1:
                    {
                        Id_WeaponDmg = 1;
                        for (int i = 0; i < ActivGameobj.Length; i++)
                        {
                            ActivGameobj[i].SetActive(false);
                            ActivGameobj[1].SetActive(true);
                        }
                    }
                    break;
                case 2:
                    {
                        Id_WeaponDmg = 2;
                        for (int i = 0; i < ActivGameobj.Length; i++)
                        {
                            ActivGameobj[i].SetActive(false);
                            ActivGameobj[2].SetActive(true);
                        }
                    }
                    break;
                case 3:
                    {
                        Id_WeaponDmg = 3;
                        for (int i = 0; i < ActivGameobj.Length; i++)
                        {
                            ActivGameobj[i].SetActive(false);
                            ActivGameobj[3].SetActive(true);
                        }
                    }
                    break;
                default:
                    {
                        for (int i = 0; i < ActivGameobj.Length; i++)
                        {
                            ActivGameobj[i].SetActive(false);
                        }
                    }
                    break;
            }
        }
    }
    public void False_ActiveWp()
    {
        for (int i = 0; i < ActivGameobj.Length; i++)
        {
            ActivGameobj[i].SetActive(false);
        }
    }

    public static bool Cam = true;
    public static bool Rotate_Logic;
    public bool lvl;
    public static int _money;

    public Text TextMoney;
    [SerializeField] int Point;
    public void MoneyGame()
    {
        // Reads the saved value every frame rather than _money, so changes other scripts make to
        // PlayerPrefs show up at once.
        TextMoney.text = PlayerPrefs.GetInt("Money").ToString();
    }
}
