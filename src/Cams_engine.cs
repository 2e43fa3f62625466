/*
 * Each frame turns every one of cam1 to cam21 off and then turns on only the one nearest to the
 * object named Car1Prefab.
 */
using UnityEngine;

public class Cams_engine : MonoBehaviour {

	 
	
	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public GameObject cam4;
	public GameObject cam5;
	public GameObject cam6;
	public GameObject cam7;
	public GameObject cam8;
	public GameObject cam9;
	public GameObject cam10;
	public GameObject cam11;
	public GameObject cam12;
	public GameObject cam13;
	public GameObject cam14;
	public GameObject cam15;
	public GameObject cam16;
	public GameObject cam17;
	public GameObject cam18;
	public GameObject cam19;
	public GameObject cam20;
	public GameObject cam21;
	public GameObject temp;
	public GameObject target;
	public GameObject prev_cam;
	public GameObject cam_selected;
	public float Dist;
	public float newDist;
	
	 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	target = GameObject.Find("Car1Prefab");
	 
	
	
	for(int i = 1 ; i<=21 ; i++){
	// Reads the public field named cam1, cam2 and so on by reflection, so renaming these fields
	// breaks the lookup.
	temp = (GameObject)this.GetType().GetField("cam" + i).GetValue(this); 
	temp.SetActive(false);
	Dist = Vector3.Distance(temp.transform.position, target.transform.position);
	 
	// A newDist of 0 means no camera has been measured yet; example: distances 10, 4, 7 keep 10,
	// then 4, then stay at 4.
	if((Dist < newDist) || newDist == 0 ){ 
	newDist = Dist;
	cam_selected = temp;
	 
	 
	}
	   
	}
	
	
	
	
	
	// Resetting to 0 lets the next frame search afresh instead of comparing against this frame's
	// minimum.
	newDist = 0;
	prev_cam =cam_selected;
	cam_selected.SetActive(true); 
	
	}
}
