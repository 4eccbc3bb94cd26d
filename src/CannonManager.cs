using UnityEngine;
using UnityEngine.UI;

//class for the cannon count
public class CannonManager : MonoBehaviour {
	
	/// <summary>
	/// Static so the static helpers work without an instance; Awake reloads it from PlayerPrefs.
	/// </summary>
	private static int numOfCannons;
	private Text text;
	void Awake()
	{
		text = GetComponent<Text>();
		//if the key doesnt exist, the player starts with 30 cannons, otherwise the saved number is loaded
		if(!PlayerPrefs.HasKey("NumOfCannons"))
		{
			// The count is still zero here, so this both sets 30 and saves it.
			AddCannons(30);					
		} else {
			
			numOfCannons = PlayerPrefs.GetInt ("NumOfCannons");
		}
	}
	//adds cannons and saves the count under the num of cannons key
	public static void AddCannons(int num)
	{
		numOfCannons += num;
		PlayerPrefs.SetInt ("NumOfCannons", numOfCannons);
		
		
	}
	//returns the current number of cannons
	public static int GetCannons()
	{
		
		return numOfCannons;
		
	}
	//removes cannons and saves the count
	public static void RemoveCannons(int num)
	{
		numOfCannons -= num;
		PlayerPrefs.SetInt ("NumOfCannons", numOfCannons);
		
		
	}
	// every frame we update the number of cannons
	void Update () 
	{
		text.text = numOfCannons.ToString();
	}
}
