/*
 * Chooses the name list from the saved language setting: 0 gives the English names and 1 or above
 * the Russian ones. A negative value leaves NamesArray as it was assigned.
 */
using UnityEngine;

public class Names : MonoBehaviour {
	public string[] NamesArray;
	string[] EnNames;
	string[] RuNames;
	SQL sql;
	// Use this for initialization
	void Start () {
		sql = SQL.GetInstance ();
		// The instance comes from SQL.GetInstance, and its Names coroutine runs alongside this
		// code; nothing here waits for it.
		StartCoroutine (sql.Names ());
		EnNames = new string[] {
			"Mike","Kate","Rick","Mary","Jim","Luke","Alex","Beth","Dick","Anna",
			"Mark","Ken","Amanda","Nil","Lana","Mia","John","Nick","Sam","Ann",
			"Tom","Bill","Jack","Tray","Max","Lee","Ray","Manny","Henry","Jane"
		};
		RuNames = new string[] {
			"Павел","Сергей","Константин","Виктор","Вадим","Максим","Михаил","Тимофей","Леонид","Борис",
			"Евгений","Богдан","Василий","Дмитрий","Илья","Даниил","Юрий","Андрей","Федор","Владимир","Петр",
			"Даша","Варя","Катя","Юля","Дина","Инна","Женя","Оля","Вера","Аня",
			"Людмила","Настя","Соня","Валентина","Ольга","Нина","Лиза","Надя","Дарья","Татьяна"
		};
		if(PlayerPrefs.GetInt("language") == 0){
		     NamesArray = EnNames;
		}
		if(PlayerPrefs.GetInt("language") >= 1){
		     NamesArray = RuNames;
		}
	}
}
