using System;
using UnityEngine;
using Quaternion = System.Numerics.Quaternion;
using Vector3 = System.Numerics.Vector3;

// Lays out each scene in code, as the editor would, wires the scripts' public fields, and feeds the player's input.
public static class Scenes {

	public static Cam_script Cars (int lvl_num) {
		Engine.NewScene();
		Cam_script cam = new GameObject("Main Camera").AddComponent<Cam_script>();
		cam.saves = Saves();
		cam.saves.lvl_num = lvl_num;
		for (int i = 1; i <= 6; i++) {
			Transform pos = new GameObject("pos" + i).transform;
			// pos1…pos6 face 0°, 60°, …, 300° about y, so pos4 faces 180°.
			pos.rotation = Quaternion.CreateFromAxisAngle(Vector3.UnitY, (i - 1) * 60 * Mathf.Deg2Rad);
			// Sets the script's public field pos{i}. GetField gives null for a missing field, and
			// SetValue on that null throws.
			typeof(Cam_script).GetField("pos" + i).SetValue(cam, pos);
		}
		new GameObject("UICamera").AddComponent<Camera>();
		string[] buttons = { "prev_btn", "next_btn", "select_btn", "menu_btn", "sound_btn" };
		// Centres at x 100…900, 200 apart, with 160-wide boxes leave 40-pixel gaps, so a click
		// lands on one button only.
		for (int i = 0; i < buttons.Length; i++) Button(buttons[i], 100 + 200 * i, 60);
		foreach (string sprite in new string[] { "Lock", "select_s", "unlock_num" })
			new GameObject(sprite).AddComponent<UISprite>();
		return cam;
	}

	public static ChoseLevel Levels (int current_lvl) {
		Engine.NewScene();
		Time.timeScale = 0;   // as a paused level leaves it
		ChoseLevel chose = new GameObject("ChoseLevel").AddComponent<ChoseLevel>();
		chose.saves = Saves();
		chose.saves.current_lvl = current_lvl;
		for (int i = 1; i <= 15; i++)
			typeof(ChoseLevel).GetField("lvl" + i).SetValue(chose, new GameObject("lvl" + i));
		return chose;
	}

	// The track: cam1…cam21 every 100 along x, 10 beside it.
	public static Cams_engine Cams () {
		Engine.NewScene();
		Cams_engine cams = new GameObject("Cams").AddComponent<Cams_engine>();
		for (int i = 1; i <= 21; i++) {
			GameObject cam = new GameObject("cam" + i);
			cam.transform.position = new Vector3(100 * i, 0, 10);
			typeof(Cams_engine).GetField("cam" + i).SetValue(cams, cam);
		}
		new GameObject("Car1Prefab");
		return cams;
	}

	public static Flight_Cam Flight (int Letter, bool hit_now) {
		Engine.NewScene();
		Flight_Cam flight = new GameObject("Flight").AddComponent<Flight_Cam>();
		flight.saves = Saves();
		flight.saves.Letter = Letter;
		flight.saves.hit_now = hit_now;
		new GameObject("flight_cam").AddComponent<Camera>();
		// letter - 'a' runs from 0 to 3, which puts a_btn at x 100 and d_btn at x 700.
		foreach (char letter in "abcd") Button(letter + "_btn", 100 + 200 * (letter - 'a'), 60);
		return flight;
	}

	// A 1280×800 screen; the wheel's GUITexture lies over the drawn wheel, in bottom-left pixels.
	public static RotatableGuiItem Wheel () {
		Engine.NewScene();
		Screen.width = 1280;
		Screen.height = 800;
		RotatableGuiItem item = new GameObject("Steering").AddComponent<RotatableGuiItem>();
		item.texture = new Texture2D();
		item.wheel = new GameObject("wheel").AddComponent<GUITexture>();
		// The inset spans 20–410 on both axes, so the wheel's centre is at (215, 215).
		item.wheel.pixelInset = new Rect(20, 20, 390, 390);
		return item;
	}

	static Save_score Saves () {
		return new GameObject("saves").AddComponent<Save_score>();
	}

	static void Button (string name, float x, float y) {
		GameObject button = new GameObject(name);
		// z 10 puts the box ahead of a camera at the origin, whose rays start at z 0 and run along
		// +z.
		button.transform.position = new Vector3(x, y, 10);
		button.AddComponent<BoxCollider>().size = new Vector3(160, 60, 1);
	}

	// Clicks the object at its place on screen: the button is down for one frame.
	public static void Click (string name) {
		// The button's centre, which ScreenPointToRay maps straight back onto its box.
		Input.mousePosition = GameObject.Find(name).transform.position;
		Input.mouseDown = true;
		Engine.Frame();
	}

	public static void Touch (TouchPhase phase, Vector2 position) {
		Input.touches = new Touch[] { new Touch { phase = phase, position = position } };
		Engine.Frame();
	}

	public static void Frames (int count) {
		for (int i = 0; i < count; i++) Engine.Frame();
	}

	// The sprite that the UISprite on the named object shows.
	public static string Sprite (string name) {
		return GameObject.Find(name).GetComponent<UISprite>().spriteName;
	}

	// The heading of a turn about y, in whole degrees from 0 to 359.
	public static int Heading (Quaternion rotation) {
		// For a turn about y, Y is sin(θ/2) and W is cos(θ/2), so this gives θ in (−360, 360].
		// Adding 720 keeps it positive for %. A turn of −60° gives 660 % 360 = 300.
		return ((int)Math.Round(2 * Math.Atan2(rotation.Y, rotation.W) * Mathf.Rad2Deg) + 720) % 360;
	}
}
