/*
 * Drives a car-selection screen. Each frame the camera eases its rotation toward one of six preset
 * transforms chosen by cam_pos. Mouse clicks, raycast from the UICamera, change cam_pos, toggle
 * sound or leave the scene, and lock sprites are refreshed to match the car on show. Cars 1 and 2
 * are always open, while cars 3 to 6 open only once saves.lvl_num passes 4, 8, 12 or 16, and
 * choosing an open car stores its number in saves.selected_car before level_selection loads.
 */
using UnityEngine;

public class Cam_script : MonoBehaviour {

	public Save_score saves;
	/// <summary>
	/// Index of the car being shown, kept in 1..6 by navigate_cars; the scene starts on car 1.
	/// </summary>
	public int cam_pos =1 ;
	
	public Transform pos1;
	public Transform pos2;
	public Transform pos3;
	public Transform pos4;
	public Transform pos5;
	public Transform pos6;
    private GameObject UI_target;
    public UISprite yourSprite;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	// A fixed 0.05 factor covers 5% of the remaining angle per frame, so the turn slows as it
	// nears the target and its speed depends on frame rate.
	if (cam_pos == 1){
	transform.rotation =Quaternion.Slerp(transform.rotation, pos1.transform.rotation,0.05f);
	}
	if (cam_pos == 2){
	transform.rotation =Quaternion.Slerp(transform.rotation, pos2.transform.rotation,0.05f);
	}
	if (cam_pos == 3){
	transform.rotation =Quaternion.Slerp(transform.rotation, pos3.transform.rotation,0.05f);
	}
	if (cam_pos == 4){
	transform.rotation =Quaternion.Slerp(transform.rotation, pos4.transform.rotation,0.05f);
	}
	if (cam_pos == 5){
	transform.rotation =Quaternion.Slerp(transform.rotation, pos5.transform.rotation,0.05f);
	}
	if (cam_pos == 6){
	transform.rotation =Quaternion.Slerp(transform.rotation, pos6.transform.rotation,0.05f);
	} 
	
	
	// Buttons are picked with a ray from the UICamera at the mouse position; a click that hits no
	// collider, or one with an unlisted name, does nothing.
	Camera campos = GameObject.Find("UICamera").camera; 
	RaycastHit hit;
	Ray ray = campos.ScreenPointToRay(Input.mousePosition);
	if(Input.GetMouseButtonDown(0)){
	if (Physics.Raycast(ray,out hit)) {
	if(hit.transform.name == "sound_btn"){
	saves.sound_fun();
	}  
	if(hit.transform.name == "menu_btn"){
	Application.LoadLevel("menu");
	} 
	if(hit.transform.name == "next_btn"){
	navigate_cars(1);
	}
	if(hit.transform.name == "prev_btn"){
	navigate_cars(-1);
	}
	if(hit.transform.name == "select_btn"){
	select_fun();
	}
	}
	}
	
	
	// Every frame the three sprites are first reset to the locked look, then the block below
	// overrides them for the current car, so switching cars needs no cleanup.
	UI_target = GameObject.Find("Lock");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "lock";
	 
	UI_target = GameObject.Find("select_s");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "NONE";
	
	UI_target = GameObject.Find("unlock_num");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "NONE";
	 
	 
	 
	     
	if(cam_pos == 1){
    UI_target = GameObject.Find("Lock");
    yourSprite = UI_target.GetComponent<UISprite>();
    yourSprite.spriteName = "NONE";
	
	UI_target = GameObject.Find("select_s");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "select_btn";
	} 
	if(cam_pos == 2){
    UI_target = GameObject.Find("Lock");
    yourSprite = UI_target.GetComponent<UISprite>();
    yourSprite.spriteName = "NONE";
	
	UI_target = GameObject.Find("select_s");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "select_btn";
	} 
	if(cam_pos == 3){
	// Example: with lvl_num 5, 5 > 4 opens car 3; with lvl_num 4 the unlock_num sprite shows lvl4
	// instead and Lock stays shown.
	if(saves.lvl_num > 4){
	UI_target = GameObject.Find("Lock");
    yourSprite = UI_target.GetComponent<UISprite>();
    yourSprite.spriteName = "NONE";
	
	UI_target = GameObject.Find("select_s");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "select_btn";
	}
	else {
	UI_target = GameObject.Find("unlock_num");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "lvl4";
	}
	} 
    if(cam_pos == 4){
	if(saves.lvl_num > 8){
	UI_target = GameObject.Find("Lock");
    yourSprite = UI_target.GetComponent<UISprite>();
    yourSprite.spriteName = "NONE";
	
	UI_target = GameObject.Find("select_s");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "select_btn";
	}
	else {
	UI_target = GameObject.Find("unlock_num");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "lvl8";
	}
	} 
	if(cam_pos == 5){
	if(saves.lvl_num > 12){
	UI_target = GameObject.Find("Lock");
    yourSprite = UI_target.GetComponent<UISprite>();
    yourSprite.spriteName = "NONE";
	
	UI_target = GameObject.Find("select_s");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "select_btn";
	}
	else {
	UI_target = GameObject.Find("unlock_num");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "lvl12";
	}
	} 
	
	if(cam_pos == 6){
	if(saves.lvl_num > 16){
	UI_target = GameObject.Find("Lock");
    yourSprite = UI_target.GetComponent<UISprite>();
    yourSprite.spriteName = "NONE";
	
	UI_target = GameObject.Find("select_s");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "select_btn";
	}
	else {
	UI_target = GameObject.Find("unlock_num");
	yourSprite = UI_target.GetComponent<UISprite>();
	yourSprite.spriteName = "lvl16";
	}
	}  
	}
	
	/// <summary>
	/// Callers pass only +1 or -1, which is what lets the two checks below wrap cam_pos around
	/// 1..6: next from 6 gives 7 and becomes 1, previous from 1 gives 0 and becomes 6.
	/// </summary>
	void navigate_cars(int num){
	cam_pos += num;
	if(cam_pos == 7){
	cam_pos = 1;
	}
	if(cam_pos == 0){
	cam_pos = 6;
	} 
	}
	
	/// <summary>
	/// Uses the same thresholds as the sprite logic in Update; for a locked car no branch matches,
	/// so the click leaves selected_car and the scene unchanged.
	/// </summary>
	void select_fun (){
	if(cam_pos == 1){
	saves.selected_car = 1;
	Application.LoadLevel("level_selection");
	}  
	
	if(cam_pos == 2){
	saves.selected_car = 2;
	Application.LoadLevel("level_selection");
	}
	
	if(cam_pos == 3 && saves.lvl_num > 4){
	saves.selected_car = 3;
	Application.LoadLevel("level_selection");
	}
	
	if(cam_pos == 4 && saves.lvl_num > 8){
	saves.selected_car = 4;
	Application.LoadLevel("level_selection");
	}
	
	if(cam_pos == 5 && saves.lvl_num > 12){
	saves.selected_car = 5;
	Application.LoadLevel("level_selection");
	}
	
	if(cam_pos == 6 && saves.lvl_num > 16){
	saves.selected_car = 6;
	Application.LoadLevel("level_selection");
	}  
	
	}
	
}
