/*
 * Holds the knife count and the shared sounds and particles that Pin reaches through static
 * fields. Start copies the inspector values into those fields, and Update shows the count on
 * screen every frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class Score : MonoBehaviour
{
    public static int PinCount;
    public static AudioSource MetalHit;
    public AudioSource METALSOUND;


public static AudioSource WoodHit;
    public AudioSource woodSOUND;


public static AudioSource SlomoHit;
    public AudioSource slomoSOUND;

public static ParticleSystem Dust;
public ParticleSystem Dust2;

public static ParticleSystem Dustmetal;
public ParticleSystem Dustmetal2;

    public Text text;

    // Start is called before the first frame update
    void Start()
    {
        // Clears any slow motion left from the last round, because timeScale stays as it is when a
        // scene loads.
        Time.timeScale = 1f;

        PinCount = 0;
        MetalHit  = METALSOUND;

        WoodHit = woodSOUND;
        SlomoHit = slomoSOUND;

        Dust = Dust2;
        Dustmetal = Dustmetal2;
    }

    // Update is called once per frame
    void Update()

    {
        text.text = PinCount.ToString();
    }
}
