using UnityEngine;

/// <summary>
/// Only holds a Car reference; Start and Update do nothing.
/// </summary>
public class Angle : MonoBehaviour {

	public Transform Car;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
