/*
 * Declares a Unity component whose public fields are set in the Inspector to reference Text
 * labels, prefabs, audio sources, two cameras, sprite renderers, canvases and buttons, alongside
 * private counters, byte buffers and string arrays. Its public void methods can be called from
 * other scripts or wired to UI events, and Unity calls Awake on the object before its Start.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Deriving from MonoBehaviour means an instance lives only as a component on a GameObject, and
/// Unity, not a constructor, drives its lifecycle callbacks.
/// </summary>
public class NewRaid : MonoBehaviour
{
	/// <summary>
	/// Unity invokes Awake once when the object is loaded, and before Start, so setup here comes
	/// before anything done in Start.
	/// </summary>
	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void ClearList()
	{
	}

	public void LoadList()
	{
	}

	public void LoadRes()
	{
	}

	public void WriteRes()
	{
	}

	public void GoHome()
	{
	}

	public void RunAway()
	{
	}

	/// <summary>
	/// With two parameters this method cannot be chosen as a persistent OnClick target in the
	/// Inspector, which passes at most one argument, so it has to be attached through a code
	/// listener.
	/// </summary>
	public void GoRaid(string htype, GameObject thisbutton)
	{
	}

	public void AddListener(GameObject tempGO, string temptype)
	{
	}

	public void GenerateRoom()
	{
	}

	public void ClearRoom()
	{
	}

	public void LoadPeople()
	{
	}

	public void ReloadPeople()
	{
	}

	/// <summary>
	/// Like GoRaid, taking two arguments rules out selecting it directly as a persistent UI event
	/// handler.
	/// </summary>
	public void Spawn(int zcount, int zhealth)
	{
	}

	public void CloseRaidResults()
	{
	}

	public int killed;

	public int dead;

	public int beds;

	public int day;

	public Text raidtimetext;

	public Text bulletstext;

	public Text medstext;

	public Text raidbulletstext;

	public Text raidmedstext;

	public Text fbullets;

	public Text ffood;

	public Text fwater;

	public Text fwood;

	public Text fstone;

	public Text fmetal;

	public Text fmeds;

	public Text fguns;

	public Text fpeople;

	public Text lbullets;

	public Text lmeds;

	public Text lguns;

	public Text lpeople;

	public Text homebutton;

	public Text awaybutton;

	public Text resultstitle;

	public Text lostheader;

	public Text foundheader;

	public Text closebutton;

	public Text warningtext;

	public Text lostres;

	public Text foundres;

	public RectTransform content;

	public SQL sql;

	public GameObject raidtile;

	public GameObject zombie;

	public GameObject SRemington;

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

	public GameObject SWinchester;

	public AudioSource click;

	public AudioSource door;

	/// <summary>
	/// Unity serializes public arrays, so an unassigned one loads as empty rather than null, and
	/// its length is whatever the Inspector holds.
	/// </summary>
	public GameObject[] houses;

	public GameObject[] mebeldown;

	public GameObject[] mebeltop;

	public Image mapimage;

	public Camera maincamera;

	public Camera fightcamera;

	public SpriteRenderer floor;

	public SpriteRenderer wall;

	public Canvas raidcomplete;

	public Canvas warningcanv;

	/// <summary>
	/// Private fields without SerializeField are not serialized by Unity, so these buffers start
	/// out null.
	/// </summary>
	private byte[] bytesToEncode;

	private byte[] decodedBytes;

	private Vector3 SpawnPoint;

	private GameObject tempraidtile;

	private GameObject tempmebel;

	private GameObject Surv;

	private SpriteRenderer[] bodyparts;

	private string[] housetype;

	private GameObject[] raidtiles;

	private GameObject[] enemies;

	private string[] temp;

	private string[] names;

	private string[] guns;

	private string[] lvls;

	private string[] heads;

	private string[] langdata;

	/// <summary>
	/// As a serialized public field, this list is created empty on load rather than left null.
	/// </summary>
	public List<string> deadsurvs;

	public Button goawaybutton;

	public Button gohomebutton;

	private int mainbullets;

	private int mainfood;

	private int mainwater;

	private int mainstone;

	private int mainwood;

	private int mainmetal;

	private int mainmeds;

	private int rowscount;

	private int mapid;

	private int houseid;

	private int mebelid;

	private int awardsurvskin;

	private int awardgunlvl;

	private int startbullets;

	private int startmeds;

	private int awardbullets;

	private int awardfood;

	private int awardwater;

	private int awardstone;

	private int awardwood;

	private int awardmetal;

	private int awardmeds;

	private int totalfood;

	private int totalwater;

	private int totalwood;

	private int totalstone;

	private int totalmetal;

	private int gamelvl;

	private float tempgamelvl;

	private string awardsurvname;

	private string awardgun;

	private string lang;

	private string[] GunsArray;
}
