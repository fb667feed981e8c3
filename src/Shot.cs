using UnityEngine;
/// <summary>
/// Fires bullets on a cooldown timer; the interval and sound clip depend on Odet.Id.
/// </summary>
public class Shot : MonoBehaviour, IShot//выполнение функции стрельбы
{
    public static bool Music=true;
    public float ShootSpeed;//скорость выстрела(дейтай)

    public AudioClip[] Fire;
    private Transform ShotPos;
    public float ShootTimer;

    public Transform bullet; //переменная до пульки

    [SerializeField]
    private Hit_Look _Look;
    public bool StartShot=true;
    public void Start()//выполнение функции при запуске сцены
    {
        // Firing stays off until Shoting is first called from outside.
        StartShot = false;
        // The source is enabled only when the saved "Mus" setting is 1.
        if (PlayerPrefs.GetInt("Mus")==1)
        {
            GetComponent<AudioSource>().enabled = true;
        }
    }
    public void Update()//выполняеться программа каждый кадр
    {

        if (StartShot)
        {
            Shoting();
        }

    }

    public void Shoting()
    {
        switch (Odet.Id)
        {
            // The argument is the delay in seconds between shots: 0.8 for id 0 and 1 for ids 1 to
            // 3.
            case 0:
                ActiveShoot(0.8f);
                if (PlayerPrefs.GetInt("Mus") == 1)
                {
                    GetComponent<AudioSource>().clip = Fire[0];
                }
                break;
            case 1:
                ActiveShoot(1);
                if (PlayerPrefs.GetInt("Mus") == 1)
                {
                    GetComponent<AudioSource>().clip = Fire[1];
                }
                break;
            case 2:
                ActiveShoot(1f);
                if (PlayerPrefs.GetInt("Mus") == 1)
                {
                    GetComponent<AudioSource>().clip = Fire[2];
                }
                break;
            case 3:
                ActiveShoot(1);
                if (PlayerPrefs.GetInt("Mus") == 1)
                {
                    GetComponent<AudioSource>().clip = Fire[3];
                }
                break;
            default:
                // With an unknown id the delay is 0, so a shot is fired on every frame.
                ActiveShoot(0);
                break;
        }
    }
    //выполнение функции выстрела
    public void ActiveShoot(float ShootSpeed)//функция выстрела
    {
        // Setting this keeps Update calling Shoting every frame from now on.
        StartShot = true;
        if (ShootTimer <= 0)//выполнение что будет при завершении действия таймера С

        {
            if (StartShot)
            {
                ShotPos = Instantiate(bullet, _Look.Weapon_Point.position, Quaternion.identity);//запуск объекта перед собой
                // Force is applied along this object's forward axis, not the spawn point's
                // rotation.
                ShotPos.GetComponent<Rigidbody>().AddForce(transform.forward * 5000);//игровому объекту добавляем силу вперед
                // For example, a delay of 0.8 at 60 fps gives roughly 48 frames between shots.
                ShootTimer = ShootSpeed;//механника таймера выстрела(задержка выстрелов)
                GetComponent<AudioSource>().enabled = true;
                // The shot plays whatever clip was set last; with music off this can still be the
                // default clip.
                GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip);
            }
            else
            {
                GetComponent<AudioSource>().enabled = false;
            }
        }
        // The timer is checked again after a shot has reset it, so it starts counting down on the
        // same frame.
        if (ShootTimer > 0)//условие вьполнения пока действие таймера больше 0

        {
            ShootTimer -= Time.deltaTime;//при выполнении условия происходит отсчет таймера
        }


    }
}
