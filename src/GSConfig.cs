/*
 * Holds the leaderboard and achievement IDs, records whether game-services sign-in succeeded, and
 * unlocks achievements from the unlocked-level count stored in PlayerPrefs. Every game-services
 * call here is skipped unless LoadXML.ForMobile is true.
 */
using UnityEngine;
public class GSConfig : MonoBehaviour {
	public static bool isSignG=false;
	public static string LB_1 = "YOUR_LEADERBOARD_ID";
	public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
	
	void Start(){
		if(LoadXML.ForMobile){
			PlayGameServices.init("YOUR_PLAY_GAMES_APP_ID", true, true, true);
			// This subscription is paired with the removal in OnDisable, and both use the same
			// ForMobile check.
			GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		}
	}

	void Update () {
		
	}

	void OnDisable() {
		if(LoadXML.ForMobile){
		// unsubscribe when this object is disabled
		GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		}
	}
	void authenticationSucceededEvent( string param ){
		// No code shown here clears this flag, so it stays true for the rest of the run.
		isSignG=true;
		
	}


	public static void checkAchievments(){		

		if(LoadXML.ForMobile){
		
		// Every two unlocked levels add one more achievement. For example, a count of 5 passes the
		// checks for 2 and 4, so ACH_1 and ACH_2 are unlocked but not ACH_3. A missing key reads
		// as 0, which unlocks nothing. Earlier achievements are sent again on every call.
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >=2){			
			PlayGameServices.unlockAchievement(ACH_1,true);
		}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >=4){
			PlayGameServices.unlockAchievement(ACH_2,true);
		}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >=6){
			PlayGameServices.unlockAchievement(ACH_3,true);
		}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >=8){
			PlayGameServices.unlockAchievement(ACH_4,true);
		}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >=10){
			PlayGameServices.unlockAchievement(ACH_5,true);
		}
	}
		
	}

}
