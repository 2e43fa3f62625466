using UnityEngine;

public class Save_score : MonoBehaviour {

	public int lvl_num;
	public int current_lvl;
	public int selected_car;
	public int Letter;
	public bool hit_now;
	public bool explode;
	public bool jump_next;
	public bool level_failed;
	
	// The sound button: turns the game's sound off, and on again at the next press.
	public void sound_fun (){
	// Any volume other than exactly 0 counts as on, and the press sets it to 0.
	if(AudioListener.volume == 0){
	AudioListener.volume = 1;
	}
	else {
	AudioListener.volume = 0;
	}
	}
}
