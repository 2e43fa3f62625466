/*
 * Reads clicks on four answer buttons through the flight_cam camera and reports the outcome
 * through flags on saves.
 */
using UnityEngine;

public class Flight_Cam : MonoBehaviour {

	public Save_score saves;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	Camera campos = GameObject.Find("flight_cam").camera; 
	RaycastHit hit;
	Ray ray = campos.ScreenPointToRay(Input.mousePosition);
	if(Input.GetMouseButtonDown(0)){
	if (Physics.Raycast(ray,out hit)) {
	if(hit.transform.name == "a_btn"){
	// Button a counts as correct only when Letter is 1 and hit_now is set; clearing hit_now makes
	// a second click fail, and any wrong or early press sets level_failed.
	if(saves.Letter == 1 && saves.hit_now){ 
		saves.hit_now = false;
	    saves.explode = true;
		saves.jump_next = true;
		}
		else {
		saves.level_failed = true;
		}
	}
	
	if(hit.transform.name == "b_btn"){
	if(saves.Letter == 2  && saves.hit_now){
	saves.hit_now = false;
	saves.explode = true;
	saves.jump_next = true;
	}
	else {
		saves.level_failed = true;
		}
	}
	
	if(hit.transform.name == "c_btn"){
	if(saves.Letter == 3  && saves.hit_now){
	saves.hit_now = false;
	saves.explode = true;
	saves.jump_next = true;
	}
	else {
		saves.level_failed = true;
		}
	}
	
	if(hit.transform.name == "d_btn"){ 
	 if(saves.Letter == 4  && saves.hit_now){
	saves.hit_now = false;
	saves.explode = true;
	saves.jump_next = true;
	}
	else {
		saves.level_failed = true;
		}
	}
	}
	}
	}
}
