/*
 * Unity component whose public fields are serialized and set in the Inspector: prefabs, spawn and
 * placement transforms, an SQL reference, audio components, UI Text labels and integer counters.
 * Its private fields hold working strings, arrays and BlockScript and PinsScript references. The
 * public load, reload and write methods can be bound to UI events or called from other scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class DataLoad : MonoBehaviour
{
    /// <summary>
    /// Unity calls Start once, before the first frame update, while the component is enabled.
    /// </summary>
    private void Start()
    {
    }

    public void LoadBlocks()
    {
    }

    public void ReLoadBlocks()
    {
    }

    public void LoadPins()
    {
    }

    public void ReLoadPins()
    {
    }

    public void LoadRes()
    {
    }

    public void WriteRes()
    {
    }

    public void LoadPeople()
    {
    }

    public void ReloadPeople()
    {
    }

    public void LoadPlayer()
    {
    }

    public void ReloadPlayer()
    {
    }

    /// <summary>
    /// Returns false on every call, so any caller that branches on it always takes its false path.
    /// </summary>
    public bool BrainsCount()
    {
        return false;
    }

    public GameObject PlayerwithDragunov;

    public GameObject PlayerwithM21;

    public GameObject PlayerwithRemington;

    public GameObject SAK47;

    public GameObject SDE;

    public GameObject SDragunov;

    public GameObject SGlock;

    public GameObject SIngram;

    public GameObject SIthaca;

    public GameObject SM16;

    public GameObject SM21;

    public GameObject SMakarov;

    public GameObject SMossberg;

    public GameObject SMP5;

    public GameObject SRemington;

    public GameObject SWinchester;

    public Button skipbutton;

    public Transform PlayerPoint;

    /// <summary>
    /// Unity serializes this array, so its length and entries come from the Inspector, and it may
    /// be empty.
    /// </summary>
    public Transform[] SurvPoint;

    public GameObject Block;

    public GameObject Pins1;

    public GameObject Pins2;

    public GameObject Pins3;

    public Transform BlockPoint;

    public Transform PinsPoint;

    public SQL sql;

    public AudioListener Sounds;

    public AudioSource Music;

    public int day;

    public int completed;

    public int actions;

    public Text daystext;

    public int killed;

    public int dead;

    public int raidtime;

    public Text bullets;

    public Text food;

    public Text water;

    public Text wood;

    public Text stone;

    public Text metal;

    public Text med;

    public Text brains;

    /// <summary>
    /// Unity does not serialize private fields, so these start at their defaults (null for
    /// references, strings and arrays) each time the component is created.
    /// </summary>
    private GameObject Player;

    private GameObject Surv;

    private SpriteRenderer[] bodyparts;

    private string headID;

    private string bodyID;

    private string legsID;

    private string gun;

    private string lvl;

    private string raidbullets;

    private string raidmeds;

    private string[] temp;

    private string[] temp2;

    private string[] names;

    private BlockScript blockScript;

    private PinsScript pinsScript;

    private byte[] decodedBytes;
}
