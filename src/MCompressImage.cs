/*
 * A singleton whose one method writes a thumbnail of a fixed source image to a fixed path through
 * MCompressTesture.
 */
using UnityEngine;

using TTexture;

public class MCompressImage : ZendeLix.Singleton<MCompressImage> {

	public MCompressImage(){

	}

	public void  TestThumbnail (){
		Debug.Log("=============   go  ==============");
		string srcPath = "d:/xx/zhucheng.png";
		string destPath = "d:/xx/xxp.png";
		TTexture.MCompressTesture img = new TTexture.MCompressTesture();
		img.GetPicThumbnail (srcPath, destPath,800,800,20) ;
	}
}
