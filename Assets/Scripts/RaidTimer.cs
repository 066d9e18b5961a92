/*
 * Declares a Unity component that collects many UI Text fields, a Slider, and references to SQL,
 * Translate3, RaidMenu, DataLoad and two Canvas objects, all public so they can be assigned in the
 * Inspector. Private state includes a DateTime, integer counters and buffers, string arrays and
 * five string lists. SkipRaid is the only public method, while Start, Update and CompleteRaid are
 * private.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RaidTimer : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void CompleteRaid()
	{
	}

	/// <summary>
	/// Being public and parameterless, this method can be bound to a UI Button's onClick event in
	/// the Inspector.
	/// </summary>
	public void SkipRaid()
	{
	}

	public int minutesTimer;

	public int secondsTimer;

	public int mybullets;

	public int mymeds;

	public int koeff;

	public Text counter;

	public Text raidbullets;

	public Text raidmeds;

	public Text lbullets;

	public Text lmeds;

	public Text lpeople;

	public Text lguns;

	public Text fpeople;

	public Text fguns;

	public Text fbullets;

	public Text fmeds;

	public Text ffood;

	public Text fwater;

	public Text fwood;

	public Text fstone;

	public Text fmetal;

	public Text tbullets;

	public Text tmeds;

	public Text tfood;

	public Text twater;

	public Text twood;

	public Text tstone;

	public Text tmetal;

	public Slider slider;

	/// <summary>
	/// These component references stay null until they are assigned in the Inspector or by other
	/// code.
	/// </summary>
	public SQL sql;

	public Translate3 locale;

	public RaidMenu raidmenu;

	public Canvas completecanv;

	public Canvas raidcanv;

	public DataLoad dataload;

	private string buffer;

	private string newsurvname;

	private string newsurvgun;

	private string newsurvgunlvl;

	/// <summary>
	/// No initializer, so each List is null until assigned; calling Add before then throws
	/// NullReferenceException.
	/// </summary>
	private List<string> deadsurvs;

	private List<string> lostguns;

	private List<string> lostgunslvls;

	private List<string> foundguns;

	private List<string> foundgunslvls;

	private string[] temp;

	private string[] langdata;

	private string[] names;

	private string[] guns;

	private string[] lvls;

	/// <summary>
	/// Holds DateTime.MinValue until it is set.
	/// </summary>
	private DateTime timer;

	private int minutesLeft;

	private int secondsLeft;

	private int bullets;

	private int food;

	private int water;

	private int wood;

	private int stone;

	private int metal;

	private int med;

	private int zombiehealth;

	private int peoplecount;

	private int startbullets;

	private int startmeds;

	private int bufbullets;

	private int bufmeds;

	private int buffood;

	private int bufwater;

	private int bufwood;

	private int bufstone;

	private int bufmetal;

	private int killed;

	private int dead;

	private string[] GunsArray;

	/// <summary>
	/// Public bool, so other scripts can read or change it directly.
	/// </summary>
	public bool run;
}
