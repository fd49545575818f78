/*
 * Drives the player ball each frame from keyboard input, steering relative to the main camera's
 * forward direction flattened to the ground. Collision callbacks set the contact flag shexeba, and
 * Update uses it to switch between short air pushes and grounded rolling with jumps and double-tap
 * dashes. Touching a sikvdili-tagged object sets deathPending, which Update turns into a
 * one-second delay followed by a move to the gamcheni marker; checkpoints reposition that marker.
 * A repeating timer updates the elapsed time, and a gasvla trigger stops it.
 */
using UnityEngine;

public class GameControl : MonoBehaviour
{
    /// <summary>
    /// Extra downward force added every frame on top of physics gravity.
    /// </summary>
    private int gravitypull = -1;

    public AudioClip bonussound;
    public AudioClip chekpointsound;

    private bool xmismomateba = true;
    private float doubleclickTime = 0.25f;
    /// <summary>
    /// Starts far in the past so the first press can never count as a double tap.
    /// </summary>
    private float clickTime = -998;
    private bool doubleclicked = false;
    public static bool dabneleba = false;
    public static bool ganateba = true;
    public static bool deathPending = false;
    private bool atvla = true;
    private string tamashisdro;
    private float reactionTime = 0.0f;
    private float forcetime;
    public bool shexeba = false;
    public GUIText kristalebi;
    public GUIText drotextura;

    public Camera kamera;
    private float cami = 0.0f;
    public GameObject partiklebi;
    public GameObject gamcheni;
    public GameObject plane;
    public bool exit = false;
    public Rigidbody burti;
    public float respawnTimer;

    public void Update()
    {
        if (Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0)
            burti.drag = 0;
        burti.AddForce(new Vector3(0, gravitypull, 0));

        Transform camera = Camera.main.transform;

        Vector3 fwd = camera.TransformDirection(Vector3.forward);
        fwd.y = 0;
        fwd = fwd.normalized;
        // Horizontal vector to the right of fwd: fwd (0,0,1) gives (1,0,0).
        Vector3 right = new Vector3(fwd.z, 0, fwd.x * -1);

        drotextura.text = tamashisdro.ToString();

        // Once the ball has left a surface, contact is dropped after more than one second; cami
        // keeps cycling until the next collision clears exit.
        if (exit == true)
        {
            cami += Time.deltaTime;
            if (cami > 1)
            {
                shexeba = false;
                cami = 0;
            }
        }

        if (deathPending == true)
        {
            ganateba = false;
            dabneleba = true;
            respawnTimer += Time.deltaTime;
            // After one second the ball takes the respawn marker's pose, and the timers reset for
            // the next death.
            if (respawnTimer >= 1)
            {
                dabneleba = false;
                transform.position = gamcheni.transform.position;
                transform.rotation = gamcheni.transform.rotation;
                burti.Sleep();
                ganateba = true;
                deathPending = false;
                forcetime = 0;
                respawnTimer = 0;
            }
        }

        if (!shexeba)
        {
            forcetime += Time.deltaTime;
            // Air pushes only work within 3.2 seconds of the last contact, jump or respawn.
            if (forcetime <= 3.2f)
            {
                burti.AddForce(right * 550 * Time.deltaTime * Input.GetAxis("Horizontal"));
                burti.AddForce(fwd * 600 * Time.deltaTime * Input.GetAxis("Vertical"));
            }
        }
        else
        {
            // Drag applies whenever either axis is idle; torque rolls the ball, with forward input
            // turning it about the right axis.
            if (Input.GetAxis("Horizontal") == 0 || Input.GetAxis("Vertical") == 0) burti.drag = 0.5f;
            burti.AddTorque(right * 300 * Time.deltaTime * Input.GetAxis("Vertical"));
            burti.AddTorque(-fwd * 300 * Time.deltaTime * Input.GetAxis("Horizontal"));

            // This check must run before clickTime is updated below, so it compares against the
            // previous press. Presses at 10.00 and 10.20 are within 0.25 s, so the second sets
            // doubleclicked; a third quick press finds it true and clears it.
            if (Input.GetKeyDown("w") || Input.GetKeyDown("up"))
            {
                if (Time.time < clickTime + doubleclickTime && doubleclicked == false)
                    doubleclicked = true;
                else
                    doubleclicked = false;
            }

            if (Input.GetKeyDown("w") || Input.GetKeyDown("up"))
            {
                clickTime = Time.time;
                if (doubleclicked == true)
                    burti.velocity = Camera.main.transform.rotation * Vector3.forward * 25;
            }
        }
        // A jump keeps horizontal speed, sets vertical speed to 5, clears contact so it cannot
        // repeat, and restarts the air window.
        if (Input.GetButtonDown("Jump") && shexeba == true)
        {
            forcetime = 0;
            Vector3 velocity = burti.velocity;
            velocity.y = 5;
            burti.velocity = velocity;
            shexeba = false;
        }
    }

    public void OnCollisionEnter(Collision obieqti)
    {
        // Any collision counts as contact; deadly tags also start the respawn sequence.
        if (obieqti.gameObject.tag == "sikvdili")
            deathPending = true;
        forcetime = 0;
        exit = false;
        shexeba = true;
    }

    public void OnCollisionExit()
    {
        exit = true;
    }

    public void OnTriggerEnter(Collider obieqti)
    {
        if (obieqti.gameObject.tag == "chekpoint")
        {
            audio.clip = chekpointsound;
            audio.Play();

            // Destroying the trigger makes each checkpoint fire only once.
            gamcheni.transform.position = obieqti.transform.position;
            gamcheni.transform.rotation = obieqti.transform.rotation;

            Destroy(obieqti.gameObject);
        }
        if (obieqti.gameObject.tag == "sikvdili")
            deathPending = true;

        if (obieqti.gameObject.tag == "bonusi")
        {
            audio.clip = bonussound;
            audio.Play();

            // Pitch climbs 0.2 per pickup; on the pickup that reaches 1.6 the falling branch runs
            // at once and drops it back 0.2.
            if (xmismomateba == true)
                audio.pitch = audio.pitch + 0.2f;

            if (audio.pitch >= 1.6f)
                xmismomateba = false;

            if (xmismomateba == false)
                audio.pitch = audio.pitch - 0.2f;
            if (audio.pitch == 1)
                xmismomateba = true;

            // kristalebi must hold an integer.
            kristalebi.text = string.Empty + (int.Parse(kristalebi.text) + 1);

            Destroy(obieqti.gameObject);

            Instantiate(partiklebi, this.transform.position, Quaternion.identity);
        }
        if (obieqti.gameObject.tag == "gasvla")
        {
            dabneleba = true;
            atvla = false;
            burti.freezeRotation = true;
            kamera.GetComponent<gui>().enabled = true;
        }
    }

    public void droisatvla()
    {
        // Truncates to three decimals, then formats with two: 1.23456 becomes 1.234 and shows as
        // "1.23".
        if (atvla == true)
        {
            reactionTime += 0.2f;
            float sec = Mathf.Floor(reactionTime * 1000) / 1000;

            tamashisdro = string.Format("{0:f2}", sec);
        }
    }

    public void Main()
    {
        burti.interpolation = RigidbodyInterpolation.Interpolate;

        InvokeRepeating("droisatvla", 0, 0.2f);
    }
}
