/*
 * Turns a button's name into a PlayerPrefs flag set to 1.
 */
using UnityEngine;
public class ButtonAds : MonoBehaviour
{
	void Start(){
		
	}
	/// <summary>
	/// Names are matched exactly and case-sensitively; any other name changes nothing.
	/// </summary>
	public void Btn_Click(string name){
		if(name=="unityads"){
			PlayerPrefs.SetInt("Pause",1);
		}else if(name=="admobsads"){
			Debug.Log ("admob clicked");
			PlayerPrefs.SetInt("GameOverAd",1);
			
		}else if(name=="startad"){
			PlayerPrefs.SetInt("startappsad",1);
			
		}
	}
	
}
