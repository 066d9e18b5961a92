/*
 * Unity component that holds references and state. Its public Text, Toggle, Canvas, RectTransform
 * and GameObject fields are serialized and assigned in the Inspector, and any left unassigned stay
 * null. The private byte arrays, string arrays, the raiditems array and the three counters are not
 * serialized, so they start as null or zero when the component is created.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaidMenu : MonoBehaviour
{
	public Translate3 locale;

	public Text title;

	public Text choosebtn;

	public Text startbtn;

	public Text bullets;

	public Text med;

	public Text duration;

	public Text h2;

	public Text h4;

	public Text h6;

	public Text bcount;

	public Text mcount;

	public Text mainbullets;

	public Text mainmeds;

	public Text rctitle;

	public Text rcheader;

	public Text rcinfo;

	public Text rcbutton;

	public Text tbullets;

	public Text tmeds;

	public RectTransform content1;

	public RectTransform content2;

	public Toggle h2check;

	public Toggle h4check;

	public Toggle h6check;

	public SQL sql;

	public Canvas raidchcanv;

	public Canvas completecanv;

	public GameObject raiditem1;

	public GameObject tempraiditem1;

	public GameObject raiditem2;

	public GameObject tempraiditem2;

	private byte[] bytesToEncode;

	private byte[] decodedBytes;

	private string[] langdata;

	private string[] names;

	private string[] guns;

	private string[] lvls;

	private string[] temp2;

	private GameObject[] raiditems;

	private int rowscount;

	private int actions;

	private int raidtime;
}
