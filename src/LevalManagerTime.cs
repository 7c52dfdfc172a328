/*
 * Chooses the level layout when the scene starts. The saved LevelNumber selects which entry of
 * Levels to activate and which BikePosition the bike is moved to, and the same index is used for
 * both arrays.
 */
using UnityEngine;

public class LevalManagerTime : MonoBehaviour {
	public Transform[] BikePosition;
	public GameObject Bike;
	public GameObject[] Levels;
	
	// Use this for initialization
	void Start () {
		SetLevels();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// LevelNumber values 0 through 10 map directly to array indices; for example, 4 activates
	/// Levels[4] and places the bike at BikePosition[4]. Any other value activates nothing and
	/// leaves the bike where it is. Both arrays must hold an entry at every index reached, or the
	/// lookup throws.
	/// </summary>
	public void SetLevels()
	{
		if(PlayerPrefs.GetInt("LevelNumber")==0)
		{
			Levels[0].SetActive(true);
			Bike.transform.position=BikePosition[0].transform.position;
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==1)
		{
			Levels[1].SetActive(true);
			Bike.transform.position=BikePosition[1].transform.position;
		}else if(PlayerPrefs.GetInt("LevelNumber")==2)
		{
			Levels[2].SetActive(true);
			Bike.transform.position=BikePosition[2].transform.position;
		}else if(PlayerPrefs.GetInt("LevelNumber")==3)
		{
			Levels[3].SetActive(true);
			Bike.transform.position=BikePosition[3].transform.position;
		}else if(PlayerPrefs.GetInt("LevelNumber")==4)
		{
			Levels[4].SetActive(true);
			Bike.transform.position=BikePosition[4].transform.position;
		}else if(PlayerPrefs.GetInt("LevelNumber")==5)
		{
			
			Levels[5].SetActive(true);
			Bike.transform.position=BikePosition[5].transform.position;
		}else if(PlayerPrefs.GetInt("LevelNumber")==6)
		{
			Levels[6].SetActive(true);
			Bike.transform.position=BikePosition[6].transform.position;
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==7)
		{
			Levels[7].SetActive(true);
			Bike.transform.position=BikePosition[7].transform.position;
		}else if(PlayerPrefs.GetInt("LevelNumber")==8)
		{
			Levels[8].SetActive(true);
			Bike.transform.position=BikePosition[8].transform.position;
		}else if(PlayerPrefs.GetInt("LevelNumber")==9)
		{
			Levels[9].SetActive(true);
			Bike.transform.position=BikePosition[9].transform.position;
		}else if(PlayerPrefs.GetInt("LevelNumber")==10)
		{
			
			Levels[10].SetActive(true);
			Bike.transform.position=BikePosition[10].transform.position;
		}
	}
}
