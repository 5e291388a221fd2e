/*
 * Each click flips a flag and swaps the target sprite between two atlas names, using the second
 * while the flag is set.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour {

	public UISprite target;

	private bool isDown = false;

	string[] altasname = new string[2] { "zhujiemian_anniu_05", "zhujiemian_anniu_06" };

	void OnClick()
	{
		Debug.Log ("Sound Cut");

		isDown = !isDown;

		CutSound (isDown);
	}

	private void CutSound (bool bo)
	{
		target.spriteName = bo ? altasname [1] : altasname[0];
	}
}
