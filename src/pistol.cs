/*
 * Runs the pistol's shoot and reload cycle each frame. While the left button is held and the
 * cooldown is spent, it spawns a bullet; an empty magazine or R starts a 100-frame reload. Unlike
 * the rifle, it has no charges and no cursor-distance check, so its ammo never runs out.
 */
using UnityEngine;

public class pistol : MonoBehaviour
{
    public Animator anim;
    bool isFiring;
    public Transform pistolshootposition;
    /// <summary>
    /// reload is what firing spends; bullets is the shown count and refills only when a reload ends
    /// or on R.
    /// </summary>
    public int reload = 10;
    public int bullets = 10;
    private float shootCD = 0;
    private float reloading = 0;
    private bool relo = false;
    private bool fire = false;
    public GameObject bullet;
    public GameObject AK47;
    public GameObject head;
    Player player;
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
    }
    void Awake()
    {
        player = GameObject.Find("Player").GetComponent<Player>();
    }
    // Update is called once per frame
    void Update()
    {
        anim.SetBool("Relo", relo);
        anim.SetBool("Fire", fire);
        if (reloading <= 0)
        {
            relo = false;
            if (reload > 0)
            {
                if (shootCD <= 0 && isFiring == true)
                {
                    Instantiate(bullet, pistolshootposition.position, pistolshootposition.rotation);
                    // Drained by 8 per frame, a cooldown of 96 allows one shot every 12 frames.
                    shootCD = 96;
                    reload = reload - 1;
                    bullets = bullets - 1;
                }
            }
            else if (reload <= 0 && shootCD <= 0)
            {
                reloading = 100;
                reload = 10;
            }
        }
        else if (reloading > 0)
        {
            relo = true;
            reloading = reloading - 1;
            if (reloading <= 0)
            {
                bullets = 10;
            }
            // Held at 144 during the reload, so the first shot comes about 18 frames after it
            // ends.
            shootCD = 144;
        }
        if (shootCD > 0 && relo == false)
        {
            shootCD = shootCD - 8;
        }

        if (Input.GetKeyDown(KeyCode.R) && reload < 10 && reloading <= 0)
        {
            reloading = 100;
            reload = 10;
            bullets = 10;
            shootCD = 144;
        }
        if (Input.GetMouseButtonDown(0))
        {
            isFiring = true;
        }
        if (Input.GetMouseButtonUp(0))
        {
            isFiring = false;
        }
        if (shootCD > 0 && relo == false)
        {
            fire = true;
        }
        else
        {
            fire = false;
        }
    }
}
