/*
 * Holds static reward lists and a name-to-count dictionary shared by every user of the class. On
 * first access, the signRewardsServer property creates a GameObject named "SignRewardsServer"
 * carrying this component, and it returns that same component afterward.
 */
using UnityEngine;
using System.Collections.Generic;

public class SignRewardsServer : MonoBehaviour {

	private static SignRewardsServer _signRewardsServer;

	public static SignRewardsServer signRewardsServer{
		get {
			if(_signRewardsServer == null){
				_signRewardsServer = new GameObject("SignRewardsServer").AddComponent<SignRewardsServer>() ;
			}
			return _signRewardsServer;
		}
	}

	private List<string> rewardsThingsName = new List<string>();

	public static List<int> rewardsThings = new List<int>();
	
	//发放的数量
	public int rewardsThingsNum;

	//发放的种类
	
	public static Dictionary<string,int> rewards = new Dictionary<string, int> ();
	
	public SignRewardsServer(){
		
	}

}
