/*
 * Lays out each scene through Scenes, drives it with clicks, touches and frames, and checks the
 * scripts' resulting state. Each test starts a fresh scene, but timeScale, volume and
 * loadedLevelName are static and carry over between tests. That is why the tests read a starting
 * value first or set it.
 */
using System;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	[Fact]
	public void Cars_next_and_prev_wrap_and_the_camera_turns_toward_the_viewpoint () {
		Cam_script cam = Scenes.Cars(0);
		Scenes.Click("prev_btn");
		Assert.Equal(6, cam.cam_pos);
		Scenes.Frames(60);
		// Viewpoint pos6 faces (6 - 1) * 60 = 300 degrees; the range allows for a camera not quite
		// there after 60 frames.
		Assert.InRange(Scenes.Heading(cam.transform.rotation), 300, 305);
		Scenes.Click("next_btn");
		Assert.Equal(1, cam.cam_pos);
		Scenes.Click("next_btn");
		Assert.Equal(2, cam.cam_pos);
	}

	[Fact]
	public void Cars_unlock_only_above_their_level_count () {
		Cam_script cam = Scenes.Cars(4);
		string level = Application.loadedLevelName;
		Scenes.Click("next_btn");
		Scenes.Click("next_btn");
		Scenes.Click("select_btn");
		// Two presses of next reach car 3. With lvl_num 4 the select is refused: the lock shows,
		// and neither selected_car nor the loaded level changes.
		Assert.Equal(new[] { "lock", "NONE", "lvl4" }, Sprites());
		Assert.Equal(0, cam.saves.selected_car);
		Assert.Equal(level, Application.loadedLevelName);

		cam.saves.lvl_num = 5;
		Scenes.Click("select_btn");
		Assert.Equal(new[] { "NONE", "select_btn", "NONE" }, Sprites());
		Assert.Equal(3, cam.saves.selected_car);
		Assert.Equal("level_selection", Application.loadedLevelName);
	}

	[Fact]
	public void Cars_menu_and_sound () {
		Scenes.Cars(0);
		Scenes.Click("menu_btn");
		Assert.Equal("menu", Application.loadedLevelName);
		float volume = AudioListener.volume;
		Scenes.Click("sound_btn");
		// The sound button only sets volume to 0 or 1, so one press gives 1 - volume and a second
		// press restores it.
		Assert.Equal(1 - volume, AudioListener.volume);
		Scenes.Click("sound_btn");
		Assert.Equal(volume, AudioListener.volume);
	}

	[Fact]
	public void Levels_show_only_the_current_one () {
		Scenes.Levels(7);
		Engine.Frame();
		for (int i = 1; i <= 15; i++)
			Assert.Equal(i == 7, GameObject.Find("lvl" + i) != null);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Cams_the_nearest_alone_is_on () {
		Scenes.Cams();
		foreach (int nearest in new[] { 5, 12 }) {
			// Cameras sit at x = 100·i, z = 10, so this car is about 42 from its nearest camera
			// and 76 from the next. The second pass also shows that a camera turned off earlier
			// comes back on.
			GameObject.Find("Car1Prefab").transform.position = new System.Numerics.Vector3(100 * nearest + 30, 0, -20);
			Engine.Frame();
			for (int i = 1; i <= 21; i++)
				Assert.Equal(i == nearest, GameObject.Find("cam" + i) != null);
		}
	}

	[Fact]
	public void Flight_the_right_button_while_hit_now_explodes_a_wrong_one_fails () {
		Save_score saves = Scenes.Flight(3, true).saves;
		Scenes.Click("c_btn");
		// Letter 3 matches c_btn, the third button. A second press, with hit_now now false, fails
		// the level.
		Assert.True(!saves.hit_now && saves.explode && saves.jump_next && !saves.level_failed);
		Scenes.Click("c_btn");
		Assert.True(saves.level_failed);

		saves = Scenes.Flight(3, true).saves;
		Scenes.Click("d_btn");
		Assert.True(saves.hit_now && !saves.explode && saves.level_failed);
	}

	[Fact]
	public void Wheel_turns_within_its_limit_resets_on_release_and_settles () {
		RotatableGuiItem item = Scenes.Wheel();
		Scenes.Touch(TouchPhase.Began, new Vector2(315, 215));
		Scenes.Touch(TouchPhase.Moved, new Vector2(265, 128));
		// The wheel's centre is 20 + 390/2 = 215 on both axes. The finger moves from offset (100,
		// 0) to (50, -87), about 60 degrees.
		Assert.InRange(item.jangle, 59, 61);
		Assert.Equal(item.jangle / 70, item.rotateAngle);
		Scenes.Touch(TouchPhase.Moved, new Vector2(215, 115));
		// This point is 90 degrees from the start, yet jangle stays near 60, so the turn is held
		// at its limit.
		Assert.InRange(item.jangle, 59, 61);
		Assert.True(item.SrotateAngle > 1);
		Scenes.Touch(TouchPhase.Ended, new Vector2(215, 115));
		Assert.Equal(0, item.jangle);
		Assert.Equal(0, item.rotateAngle);
		Scenes.Frames(4);
		Assert.Equal(0, item.SrotateAngle);
		// A finger dragged off the wheel and lifted, or a cancelled touch, lets the wheel go too.
		foreach (TouchPhase end in new[] { TouchPhase.Ended, TouchPhase.Canceled }) {
			Scenes.Touch(TouchPhase.Began, new Vector2(315, 215));
			Scenes.Touch(TouchPhase.Moved, new Vector2(265, 128));
			// (600, 400) lies outside the inset, which ends at 410.
			Scenes.Touch(end, new Vector2(600, 400));
			Assert.Equal(0, item.jangle);
			Scenes.Frames(4);
			Assert.Equal(0, item.SrotateAngle);
		}
	}

	static string[] Sprites () {
		return Array.ConvertAll(new[] { "Lock", "select_s", "unlock_num" }, Scenes.Sprite);
	}
}
