/*
 * On scene start hides all fifteen lvl objects and shows only the one whose number equals
 * saves.current_lvl.
 */
using UnityEngine;

public class ChoseLevel : MonoBehaviour {
 public Save_score saves;
 public GameObject lvl1;
	public GameObject lvl2;
	public GameObject lvl3;
	public GameObject lvl4;
	public GameObject lvl5;
	public GameObject lvl6;
	public GameObject lvl7;
	public GameObject lvl8;
	public GameObject lvl9;
	public GameObject lvl10;
	public GameObject lvl11;
	public GameObject lvl12;
	public GameObject lvl13;
	public GameObject lvl14;
	public GameObject lvl15;

	// Use this for initialization
	void Start () {
	// Time.timeScale is global and persists across scene loads, so it is set back to normal speed
	// here.
	Time.timeScale = 1;
	// All are hidden first so that at most one stays active; a current_lvl outside 1..15 leaves
	// every one hidden.
	lvl1.SetActive(false);
	lvl2.SetActive(false);
	lvl3.SetActive(false);
	lvl4.SetActive(false);
	lvl5.SetActive(false);
	lvl6.SetActive(false);
	lvl7.SetActive(false);
	lvl8.SetActive(false);
	lvl9.SetActive(false);
	lvl10.SetActive(false);
	lvl11.SetActive(false);
	lvl12.SetActive(false);
	lvl13.SetActive(false);
	lvl14.SetActive(false);
	lvl15.SetActive(false);
	
	// Example: current_lvl 3 matches only the third test of this chain, so lvl3 alone becomes
	// active.
	if (saves.current_lvl == 1){
	lvl1.SetActive(true);
	}
	if (saves.current_lvl == 2){
	lvl2.SetActive(true);
	}
	if (saves.current_lvl == 3){
	lvl3.SetActive(true);
	}
	if (saves.current_lvl == 4){
	lvl4.SetActive(true);
	}
	if (saves.current_lvl == 5){
	lvl5.SetActive(true);
	}
	if (saves.current_lvl == 6){
	lvl6.SetActive(true);
	}
	if (saves.current_lvl == 7){
	lvl7.SetActive(true);
	}
	if (saves.current_lvl == 8){
	lvl8.SetActive(true);
	}
	if (saves.current_lvl == 9){
	lvl9.SetActive(true);
	}
	if (saves.current_lvl == 10){
	lvl10.SetActive(true);
	}
	if (saves.current_lvl == 11){
	lvl11.SetActive(true);
	}
	if (saves.current_lvl == 12){
	lvl12.SetActive(true);
	}
	if (saves.current_lvl == 13){
	lvl13.SetActive(true);
	}
	if (saves.current_lvl == 14){
	lvl14.SetActive(true);
	}
	if (saves.current_lvl == 15){
	lvl15.SetActive(true);
	} 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
