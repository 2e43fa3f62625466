using UnityEngine;

[ExecuteInEditMode]
public class RotatableGuiItem : MonoBehaviour {
	public Vector2 size = new Vector2(128, 128);
	private Vector2 pos = new Vector2(0, 0);   // Your coordinate system is top-left in pixels.
	public Texture2D texture;

	private float native_width = 1280;         // Your design'ed resolution.
	private float native_height = 800;         // Your design'ed resolution.

    void Start()
    {
        UpdateSettings();
    }
	void UpdateSettings(){
		// Screen.width/4 is integer division. At 1280 wide the wheel is 390 px square, with its
		// rect 20 px from the left and bottom edges.
		size.x = Screen.width/4 + 70;
		size.y = size.x;
		pos = new Vector2(size.x/2+20, Screen.height - size.y/2 - 20);
		rect = new Rect(pos.x-size.x*0.5f, pos.y-size.y*0.5f, size.x, size.y);
		pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
	}
	private float angle;
	public float jangle;
	private Rect rect;
	private Vector2 pivot;
	private bool rotating;
	private float initialMouseAngle;
	private bool limit = false;
	//Scripts Info
	public float rotateAngle;
	public float SrotateAngle;
    void OnGUI()
    {
		// In the editor, recompute on every GUI pass so the wheel follows Game view resizing.
		if (Application.isEditor)
            UpdateSettings();
		foreach (Touch touch in Input.touches)
		{
			//Getting the number of touches
			steertouch = Input.touchCount;
			Vector2 pos2 = new Vector2(touch.position.x, touch.position.y);
			//Updating position due to top left origin
			pos2.y = Screen.height - pos2.y;
			//Using rect.Contains to check if the touch was made on the rotation area.
			if (touch.phase == TouchPhase.Began && rect.Contains(pos2)){
				if (wheel.HitTest(touch.position)){
					Vector2 diff = pos2 - pivot;
					// Store the offset between the finger and the current angle so the wheel does
					// not jump when grabbed.
					initialMouseAngle = Mathf.Atan2(diff.y, diff.x) - angle * Mathf.Deg2Rad;
					rotating = true;
				}
			}else if(touch.phase == TouchPhase.Moved & rotating){
				if(wheel.HitTest(touch.position)){
					Vector2 diff = pos2 - pivot;
					angle = (Mathf.Atan2(diff.y, diff.x) - initialMouseAngle) * Mathf.Rad2Deg;
					//Trying to eliminate mistake when you touch far away from the GUItexture
					//and the rotation gets way out of control, speciall when calling it on another
					//script.
					SrotateAngle = angle/70;
					// Only accept angles within ±70 degrees, so rotateAngle stays inside (-1, 1).
					// Beyond that jangle and rotateAngle keep their last value.
					if(SrotateAngle < 1 && SrotateAngle > -1){
						jangle = angle;
						rotateAngle = jangle/70;
					}
				}
			//Reseting evertyhing.
			}else if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled){
				rotating = false;
				angle = 0;
				jangle = 0;
				rotateAngle = 0;
				}
        }
		//Setting a threshold in order to eliminate unwanted behaviours.
		angle = Mathf.Clamp(angle, -360, 360);
		
		//Keeping elements at the same place regardless of the orientation or position.
		Matrix4x4 oldMatrix = GUI.matrix;
		// The wheel is drawn with jangle, not angle, so it stops at the accepted limit.
		GUIUtility.RotateAroundPivot(jangle, pivot);
		GUI.DrawTexture(rect, texture);
		GUI.matrix = oldMatrix;
    }
	//Global Variables
	public float steertouch;
	public float throttouch;
	public GUITexture wheel;
	void Update () {
		//Interpolating the value of the angle, it reset to zero if it is not touching
		//the rotatable GUI. Making it smoother.
		if(rotating == false){
			// When released, halve SrotateAngle each frame, then snap it to 0 inside ±0.2. For
			// example 0.9 goes to 0.45, then 0.225, then 0.1125, then 0.
			if (SrotateAngle < -0.2) {
				SrotateAngle -= SrotateAngle/2;
				}
			else if (SrotateAngle > 0.2) {
				SrotateAngle -= SrotateAngle/2;
				}
			else {
				SrotateAngle = 0;
				}
			}
	}
}
