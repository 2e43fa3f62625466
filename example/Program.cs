/*
 * Builds one scene through Scenes, drives it with clicks, touches or frames taken from the
 * arguments, and prints the resulting state, one line per input. The first argument picks the mode
 * and the rest are its parameters. A missing argument or an unparsable number ends in the usage
 * text and exit code 2.
 */
using System;
using System.Linq;
using UnityEngine;
using Vector3 = System.Numerics.Vector3;

// Starts a scene, feeds it the input from the arguments, plays frames and prints what the player would see.
public static class Program {

	public static int Main (string[] args) {
		string[] rest = args.Skip(1).ToArray();
		try {
		// Empty args throw IndexOutOfRangeException here, and an unknown mode matches no case;
		// both reach the usage line.
		switch (args[0]) {
		case "cars":
			Cam_script cam = Scenes.Cars(int.Parse(rest[0]));
			foreach (string button in rest.Skip(1)) {
				Scenes.Click(button + "_btn");
				// Sixty frames after each click give the camera time to turn toward the chosen
				// viewpoint before its heading is printed.
				Scenes.Frames(60);
				Console.WriteLine("button=" + button + " cam_pos=" + cam.cam_pos
					+ " heading=" + Scenes.Heading(cam.transform.rotation)
					+ " viewpoint=" + Scenes.Heading(GameObject.Find("pos" + cam.cam_pos).transform.rotation)
					+ " Lock=" + Scenes.Sprite("Lock") + " select_s=" + Scenes.Sprite("select_s") + " unlock_num=" + Scenes.Sprite("unlock_num")
					+ " selected_car=" + cam.saves.selected_car + " level=" + Application.loadedLevelName
					+ " volume=" + AudioListener.volume);
			}
			return 0;
		case "levels":
			Scenes.Levels(int.Parse(rest[0]));
			Engine.Frame();
			Console.WriteLine("active=" + Active("lvl", 15) + " timeScale=" + Time.timeScale);
			return 0;
		case "cams":
			Scenes.Cams();
			foreach (string point in rest) {
				float[] xyz = point.Split(',').Select(float.Parse).ToArray();
				GameObject.Find("Car1Prefab").transform.position = new Vector3(xyz[0], xyz[1], xyz[2]);
				Engine.Frame();
				Console.WriteLine("car=" + point + " active=" + Active("cam", 21));
			}
			return 0;
		case "flight":
			Flight_Cam flight = Scenes.Flight(int.Parse(rest[0]), bool.Parse(rest[1]));
			foreach (string button in rest.Skip(2)) {
				Scenes.Click(button + "_btn");
				Save_score s = flight.saves;
				Console.WriteLine("button=" + button + " hit_now=" + s.hit_now + " explode=" + s.explode
					+ " jump_next=" + s.jump_next + " level_failed=" + s.level_failed);
			}
			return 0;
		case "wheel":
			RotatableGuiItem item = Scenes.Wheel();
			for (int i = 0; i <= rest.Length; i++) {
				// The loop runs once more than there are points. With points A and B it sends
				// Began at A, Moved at B, then Ended at B again, since the index is held at the
				// last point. With no points the index is -1, which throws and shows the usage.
				TouchPhase phase = i == 0 ? TouchPhase.Began : i < rest.Length ? TouchPhase.Moved : TouchPhase.Ended;
				string point = rest[Math.Min(i, rest.Length - 1)];
				float[] xy = point.Split(',').Select(float.Parse).ToArray();
				Scenes.Touch(phase, new Vector2(xy[0], xy[1]));
				Wheel(item, phase + "@" + point);
			}
			// Four frames without touches show the wheel settling after release.
			for (int i = 0; i < 4; i++) {
				Engine.Frame();
				Wheel(item, "none");
			}
			return 0;
		}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
		}
		Console.Error.WriteLine("usage: cars LVL_NUM BUTTON… | levels CURRENT_LVL | cams X,Y,Z… | flight LETTER HIT_NOW BUTTON… | wheel X,Y…");
		return 2;
	}

	static void Wheel (RotatableGuiItem item, string touch) {
		Console.WriteLine("touch=" + touch + " jangle=" + Round(item.jangle)
			+ " rotateAngle=" + Round(item.rotateAngle) + " SrotateAngle=" + Round(item.SrotateAngle));
	}

	// The names of the active objects among prefix1…prefix{count}.
	static string Active (string prefix, int count) {
		// Find returns only active objects, so deactivated ones drop out; an empty string means
		// none is active.
		return string.Join(",", Enumerable.Range(1, count).Select(i => GameObject.Find(prefix + i)).Where(g => g != null).Select(g => g.name));
	}

	static string Round (float value) {
		return Math.Round(value, 3).ToString();
	}
}
