/*
 * Draws, on every GUI pass, the json of a freshly filled test model, then changes one array value,
 * loads that json into a new model and draws its json too, so both outputs can be compared on
 * screen.
 */
using UnityEngine;

public class JsonTest : MonoBehaviour {
	JsonTestModel_1 testModel = new JsonTestModel_1 ();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		// Rebuilt each pass, so the 999999 written below never carries into the next pass.
		testModel.m_object = new JsonTestModel_2 ();
		testModel.m_objectarray = new JsonTestModel_2[2];
		testModel.m_objectarray[0] = new JsonTestModel_2();
		testModel.m_objectarray[1] = new JsonTestModel_2();

		string json = testModel.SaveJson ();
		GUILayout.Label (json);

		testModel.m_object.m2_intarray [0] = 999999;


		JsonTestModel_1 newModel = new JsonTestModel_1 ();
		// Serialised after the edit, unlike the first label's json.
		newModel.LoadJson (testModel.SaveJson());
		GUILayout.Label (newModel.SaveJson ());
	}
}

public class JsonTestModel_1 : BaseJsonObject
{
	public int m_int = 10;
	public float m_float = 1.5f;
	public bool m_bool;
	public double m_double = 2.5;
	public string m_string = "test str";
	public JsonTestModel_2 m_object;
	public JsonTestModel_2[] m_objectarray;
}

public class JsonTestModel_2 : BaseJsonObject
{
	public int[] m2_intarray = new int[]{ 1, 2, 3 };
	public float[] m2_floatarray = new float[]{ 1.1f, 2.2f, 3.3f };
	public double[] m2_doublearray = new double[]{ 4.4, 5.5, 6.6 };
	public bool[] m2_boolarray = new bool[]{ true, false, true };
	public string[] m2_stringarray = new string[]{ "str_1", "str_2" };
}
