// A stand-in for NGUI's UISprite, which can't be had here: the component whose spriteName picks the sprite it shows.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName;
}
