/*
 * Writes a fixed 2048-by-2048 effect size, a clip width and height, and the x and y of an offset
 * into a material's shader floats. A null material is only logged.
 */
using UnityEngine;

using ZendeLix;

public class ClipRect : Singleton<ClipRect> {
	//WARNING: 特效自能设定为x:2048,y:2048大小
	//初始化为16:9,
	//masterial ScreenSize定义为单位比例。
	
	public int ow = 2048;
	public int oh = 2048;
	
	public ClipRect() {
		
	}
	
	//cw,ch 剪裁范围
	public void Clip(Material mat, float cw, float ch, Vector3 offset) {
		if (mat == null) {
			Debug.LogError("Material is null !");
			return;
		}
		
		mat.SetFloat("_Width",  ow);
		mat.SetFloat("_Height", oh);
		mat.SetFloat("_ClipWidht", cw);
		mat.SetFloat("_ClipHeight", ch);
		mat.SetFloat("_X", offset.x);
		mat.SetFloat("_Y", offset.y);
	}
}
