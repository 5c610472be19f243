/*
 * Runs the rifle's shoot and reload cycle each frame. While the left button is held and the
 * cooldown is spent, it spawns a bullet; an empty magazine or the R key starts a 100-frame reload
 * that spends one charge. The ammo display reads bullets and charge, and AKhead swaps back to the
 * pistol once charge falls below zero.
 */
using UnityEngine;

public class AK47 : MonoBehaviour
{
    public Animator anim;
    bool isFiring;
    public Transform AKshootposition;
    /// <summary>
    /// reload is the count the firing logic spends; bullets is the shown count, refilled only when
    /// a reload ends or R is pressed.
    /// </summary>
    public int reload = 30;
    public int bullets = 30;
    public int charge = 2;
    private float shootCD = 0;
    private float reloading = 0;
    private bool relo = false;
    private bool fire = false;
    public GameObject bullet;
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
        Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        anim.SetBool("Relo", relo);
        anim.SetBool("Fire", fire);
        if (reloading <= 0)
        {
            relo = false;
            if (reload > 0)
            {
                if (shootCD <= 0 && isFiring == true)
                {
                    // Squared cursor-to-player distance: no shot is fired while the cursor is
                    // within about 1.63 units of the player.
                    if (Mathf.Pow(position.x - player.transform.position.x, 2) + Mathf.Pow(position.y - player.transform.position.y, 2) >= 2.66)
                    {
                        Instantiate(bullet, AKshootposition.position, AKshootposition.rotation);
                        // Drained by 8 per frame, a cooldown of 48 gives one shot every 6 frames.
                        shootCD = 48;
                        reload = reload - 1;
                        bullets = bullets - 1;
                    }
                }

            }
            else if (reload <= 0 && shootCD <= 0)
            {
                reloading = 100;
                reload = 30;
                charge = charge - 1;
            }
        }
        else if (reloading > 0)
        {
            relo = true;
            reloading = reloading - 1;
            if (reloading <= 0)
            {
                bullets = 30;
            }
            // Held at 96 through the reload, so firing resumes about 12 frames after it ends.
            shootCD = 96;
        }
        if (shootCD > 0 && relo == false)
        {
            shootCD = shootCD - 8;
        }

        if (Input.GetKeyDown(KeyCode.R) && reload < 30 && reloading <= 0)
        {
            reloading = 100;
            reload = 30;
            bullets = 30;
            shootCD = 96;
            charge = charge - 1;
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
