/*
 * Unity component holding day and action counters, resource and event UI labels, several buttons,
 * a night-sky SpriteRenderer, audio sources and GameOver and Translate3 references. Unity calls
 * Start once and Update once per frame. NightSky and DaySky are IEnumerator methods, the form
 * Unity coroutines take. SkipDay, WriteActions, RandomEvent and EventClose are public, so UI
 * buttons or other scripts can call them.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DaysTimer : MonoBehaviour
{
    private void Start()
    {
    }

    /// <summary>
    /// Unity calls Update once per frame while the component and its GameObject are active.
    /// </summary>
    private void Update()
    {
    }

    public void SkipDay()
    {
    }

    private void NextDay()
    {
    }

    private IEnumerator NightSky()
    {
        return null;
    }

    private IEnumerator DaySky()
    {
        return null;
    }

    public void WriteActions()
    {
    }

    public void RandomEvent()
    {
    }

    public void EventClose()
    {
    }

    private GameObject[] enemies;

    private GameObject dead;

    private int amount;

    public GameObject deadcanvas;

    public int day;

    public int actions;

    public int stack;

    public Text infotext;

    public Text daystext;

    public Text watercount;

    public Text foodcount;

    public Text bulletscount;

    public Text woodcount;

    public Text stonecount;

    public Text metalcount;

    public Text medscount;

    public Text eventinfo;

    public Button skipbutton;

    public Button buildb;

    public Button survb;

    public Button gunsb;

    public Button changeb;

    public Button raidb;

    public SpriteRenderer nsky;

    public AudioSource music;

    public AudioSource click;

    public GameOver gameover;

    public Canvas eventcanv;

    /// <summary>
    /// Holds a System.DateTime, while the minute and second fields below are plain ints that stay
    /// zero until assigned.
    /// </summary>
    private DateTime timer;

    private int minutesTimer;

    private int secondsTimer;

    private int minutesLeft;

    private int secondsLeft;

    private bool run;

    private bool eventcan;

    /// <summary>
    /// Unlike the public SQL field in DataLoad, this one is private, so Unity does not fill it from
    /// the Inspector.
    /// </summary>
    private SQL sql;

    private string survname;

    private string track;

    private string eventname;

    private string eventtext;

    private string eventname2;

    private string[] temp;

    private string[] langdata;

    private int trap;

    private int filter;

    private int peoplecount;

    private int lostres1;

    private int lostres2;

    private int lostres3;

    private int foundgun;

    private int foundgunlvl;

    private int tempevent;

    public int gamelvl;

    private float tempgamelvl;

    /// <summary>
    /// Unity serializes this public array, so its contents come from the Inspector. FoundGunsArray
    /// below is private and starts as null.
    /// </summary>
    public string[] GunsArray;

    private string[] FoundGunsArray;

    public Translate3 locale;
}
