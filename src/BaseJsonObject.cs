/*
 * Maps the public fields of a subclass to JSON and back through reflection, using LitJson to parse
 * and write the text. LoadJson parses text into a JsonData tree, then DeserializeJson walks the
 * subclass's fields and picks a reader by field type. Arrays go through ReadArray to a typed
 * Read*Array helper, nested subclasses are built by ReadObject, which recurses, and int, float,
 * double, bool and string fields are set directly. SaveJson runs the reverse path, with
 * SerializeJson writing one JSON object per instance and recursing into nested objects and object
 * arrays. Field names are the JSON keys in both directions, and booleans travel as the numbers 1
 * and 0.
 */
using System;
using System.Text;
using System.Reflection;
using LitJson;

/// <summary>
/// Subclasses declare public fields; only int, float, double, bool and string fields, arrays of
/// these, fields of subclass types and arrays of those are read or written, and any other field is
/// skipped.
/// </summary>
public class BaseJsonObject {

	public BaseJsonObject(){

	}

    /// <summary>
    /// The text should hold a JSON object whose keys match field names; this existing instance is
    /// filled in place and no new object is returned.
    /// </summary>
    public void LoadJson(string jsonStr) {

		JsonData jd = JsonMapper.ToObject(jsonStr);
		DeserializeJson(jd);
    }

	private void DeserializeJson(JsonData jd){
		
		
		// GetType gives the runtime subclass, so fields declared on derived classes are found.
		Type type = this.GetType ();
		// GetFields with no binding flags returns public fields only, including inherited ones.
		FieldInfo[] fieldInfos = type.GetFields ();
		for (int i=0; i<fieldInfos.Length; i++) {
            // Any exception while reading one field is caught and ignored, so that field keeps its
            // current value and the loop moves on to the next field.
            try
            {
                FieldInfo fi = fieldInfos[i];
                Type fieldType = fi.FieldType;

                if (fieldType.IsArray)
                {
                    string typeStr = fieldType.ToString();
                    // Drops the trailing "[]" from the array type's name, e.g. "System.Int32[]"
                    // becomes "System.Int32", and resolves that name to the element type.
                    Type elementType = Type.GetType(typeStr.Substring(0, typeStr.Length - 2));

                    try
                    {
                        JsonData ob = jd[fi.Name];
                        if (ob != null)
                        {
                            ReadArray(ob, elementType, fi);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (fieldType.IsSubclassOf(typeof(BaseJsonObject)))
                {
                    // ReadObject builds a fresh instance of the field's declared type from the
                    // nested JSON value and fills it recursively.
                    BaseJsonObject bo = ReadObject(jd[fi.Name], fieldType);
                    fi.SetValue(this, bo);
                }
                else
                {
                    if (jd[fi.Name] != null)
                    {
                        // Matching is on the simple type name, so a field whose type is not one of
                        // these five is left untouched.
                        switch (fieldType.Name)
                        {
                            case "Int32":
                                fi.SetValue(this, (int)jd[fi.Name]);
                                break;
                            case "Single":
                                // LitJson keeps an integer literal such as 3 as an int and 2.5 as
                                // a double, so IsInt picks the matching cast before narrowing to
                                // float.
                                fi.SetValue(this, (float)(jd[fi.Name].IsInt ? (int)jd[fi.Name] : (double)jd[fi.Name]));
                                break;
                            case "Double":
                                fi.SetValue(this, jd[fi.Name].IsInt ? (int)jd[fi.Name] : (double)jd[fi.Name]);
                                break;
                            case "Boolean":
                                // Booleans are read as numbers: 1 gives true and any other integer
                                // gives false.
                                fi.SetValue(this, (((int)jd[fi.Name]) == 1));
                                break;
                            case "String":
                                fi.SetValue(this, ((string)jd[fi.Name]));
                                break;
                        }
                    }
                }
            }
            catch (Exception err) {

            }
		}
    }

	protected BaseJsonObject ReadObject(JsonData jd, Type type){
		
		// Passing true lets Activator use a non-public parameterless constructor as well as a
		// public one.
		BaseJsonObject inOb = (BaseJsonObject)Activator.CreateInstance (type, true);
		inOb.DeserializeJson (jd);
		return inOb;
	}
	
	protected void ReadArray(JsonData jd, Type type, FieldInfo fi){
	
		if (jd == null) {
			return;		
		}

		// Dispatches on the element type's simple name; an element type that is neither one of
		// these five nor a subclass leaves the field unchanged.
		switch (type.Name) {
		case "Int32":
				ReadIntArray (jd, fi);
				break;
		case "Single":
				ReadFloatArray (jd, fi);
				break;
		case "Double":
				ReadDoubleArray (jd, fi);
				break;
		case "Boolean":
				ReadBooleanArray (jd, fi);
				break;
		case "String":
				ReadStringArray (jd, fi);
				break;
		default:

				if(type.IsSubclassOf(typeof(BaseJsonObject))){
					ReadObjectArray(jd,fi,type);
				}

				break;
		}
	}

    protected void ReadIntArray(JsonData jd, FieldInfo fi)
    {
        // The length follows the JSON array's Count, so an empty JSON array yields an empty array,
        // not null.
        int[] array = new int[jd.Count];
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = (int)jd[i];
        }
		fi.SetValue (this ,array );
    }

    protected void ReadFloatArray(JsonData jd, FieldInfo fi)
    {
        float[] array = new float[jd.Count];
        for (int i = 0; i < array.Length; i++)
        {
            // Uses the same int-or-double check as scalar float fields.
            array[i] = (float)(jd[i].IsInt ? (int)jd[i] : (double)jd[i]);
        }
		fi.SetValue (this ,array );
    }


    protected void ReadDoubleArray(JsonData jd, FieldInfo fi)
    {		
        double[] array = new double[jd.Count];
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = jd[i].IsInt ? (int)jd[i] : (double)jd[i];
        }
		fi.SetValue (this ,array );
	}
	
	protected void ReadBooleanArray(JsonData jd, FieldInfo fi){

		bool[] array = new bool[jd.Count];
		for (int i=0; i<array.Length; i++) {
			// Elements follow the same rule as scalar booleans: 1 means true.
			array[i] = ((int)jd[i] == 1);
		}
		fi.SetValue (this ,array );
	}

	
	protected void ReadStringArray(JsonData jd, FieldInfo fi){

        string[] array = new string[jd.Count];
        for (int i = 0; i < array.Length; i++)
        {
			array[i] = (string)jd[i];
		}
		fi.SetValue (this ,array );
	}

	protected void ReadObjectArray(JsonData jd, FieldInfo fi,Type type){

		// Array.CreateInstance builds an array of the exact element type, e.g. Item[], so SetValue
		// matches the field's type, and the cast to BaseJsonObject[] holds through array
		// covariance.
		BaseJsonObject[] array = (BaseJsonObject[])Array.CreateInstance (type, jd.Count);
		for (int i=0; i<array.Length; i++) {
			// Each element is built separately by ReadObject, which recurses into its nested
			// fields.
			array[i] = ReadObject(jd[i],type);
		}
		fi.SetValue (this ,array );
	}

	private void SerializeJson(JsonWriter jw){
		Type type = this.GetType ();

		// Each instance writes one complete JSON object, so when a parent recurses, the child's
		// object lands right after the property name the parent wrote.
		jw.WriteObjectStart ();	
		
		FieldInfo[] fieldInfos = type.GetFields ();

		for (int i=0; i<fieldInfos.Length; i++) {
			
			FieldInfo fi = fieldInfos [i];			
			Type fieldType = fi.FieldType;
			
			if(fieldType.IsArray){
				string typeStr = fieldType.ToString ();				
				Type elementType = Type.GetType (typeStr.Substring(0, typeStr.Length-2));								
				switch (elementType.Name) {
                    case "Int32":
                        WriteIntArray(jw, fi.Name, (int[])fi.GetValue(this));
                        break;
                    case "Single":
                        WriteFloatArray(jw,  fi.Name, (float[])fi.GetValue(this));
                        break;
                    case "Double":
                        WriteDoubleArray(jw,  fi.Name, (double[])fi.GetValue(this));
                        break;
                    case "Boolean":						
                        WriteBooleanArray(jw,  fi.Name, (bool[])fi.GetValue(this));
                        break;
                    case "String":
                        WriteStringArray(jw,  fi.Name, (string[])fi.GetValue(this));
                        break;
                    default:
                        if (elementType.IsSubclassOf(typeof(BaseJsonObject)))
                        {
                            // The cast to object[] works through array covariance for any
                            // reference element type.
                            WriteObjectArray(jw,  fi.Name, (object[])fi.GetValue(this));
                        }
                        break;
                }
			}else if(fieldType.IsSubclassOf(typeof(BaseJsonObject))){

				BaseJsonObject bjo = (BaseJsonObject)fi.GetValue (this);
				// A null nested object is left out entirely, property name included, rather than
				// written as null.
				if(bjo != null){
                    jw.WritePropertyName(fi.Name);
					bjo.SerializeJson(jw);
				}
			}else{
				// Field types not listed here are not written, matching the reader.
				switch (fieldType.Name) {
                    case "Int32":
                        WriteInt(jw, fi.Name, (int)fi.GetValue(this));
                        break;
                    case "Single":
                        WriteFloat(jw, fi.Name, (float)fi.GetValue(this));
                        break;
                    case "Double":
                        WriteDouble(jw, fi.Name, (double)fi.GetValue(this));
                        break;
                    case "Boolean":
                        WriteBoolean(jw, fi.Name, (bool)fi.GetValue(this));
                        break;
                    case "String":
                        WriteString(jw, fi.Name, (string)fi.GetValue(this));
                        break;
                }
			}
		}

		jw.WriteObjectEnd ();		
	}

    /// <summary>
    /// Builds the text in memory with the writer's default settings and returns it.
    /// </summary>
    public string SaveJson()
    {
        StringBuilder stringBuilder = new StringBuilder();

        JsonWriter jw = new JsonWriter(stringBuilder);
        SerializeJson(jw);
        return stringBuilder.ToString();
    }

    protected void WriteInt(JsonWriter jw,string name, int value)
    {
        // A null name writes a bare value, which is how the array writers emit their elements.
        if(name != null)
        jw.WritePropertyName(name);
        jw.Write(value);
    }

    protected void WriteFloat(JsonWriter jw, string name, float value)
    {
        if (name != null)
            jw.WritePropertyName(name);
        // The float is widened to double before it is written.
        jw.Write((double)value);
    }

    protected void WriteDouble(JsonWriter jw, string name, double value)
    {
        if (name != null)
            jw.WritePropertyName(name);
        jw.Write(value);
    }

    protected void WriteBoolean(JsonWriter jw, string name, bool value)
    {
        if (name != null)
            jw.WritePropertyName(name);
        // Written as 1 or 0 so the integer comparison in DeserializeJson reads it back.
        jw.Write((value == true ? 1 : 0));
    }

    protected void WriteString(JsonWriter jw, string name, string value)
    {
        if (name != null)
            jw.WritePropertyName(name);
        jw.Write(value);
    }

    protected void WriteObjectArray(JsonWriter jw, string name, object[] array)
    {
        if (name != null)
        {
            // A null array is left out, property name included, so on load that field keeps
            // whatever value it already had.
            if (array != null)
            {
                jw.WritePropertyName(name);
                jw.WriteArrayStart();
                for (int i = 0; i < array.Length; i++)
                {
                    if (array[i] != null)
                    {
                        ((BaseJsonObject)array[i]).SerializeJson(jw);
                    }
                    else
                    {
                        // A null element is written as JSON null so later elements keep their
                        // positions.
                        jw.Write((string)null);
                    }
                }
                jw.WriteArrayEnd();
            }
        }
    }

    protected void WriteIntArray(JsonWriter jw, string name, int[] array)
    {
        if (name != null)
        {
            if (array != null)
            {
                jw.WritePropertyName(name);
                jw.WriteArrayStart();
                for (int i = 0; i < array.Length; i++)
                {
                    WriteInt(jw, null, array[i]);
                }
                jw.WriteArrayEnd();
            }
        }
    }

    protected void WriteFloatArray(JsonWriter jw, string name, float[] array)
    {
        if (name != null)
        {
            if (array != null)
            {
                jw.WritePropertyName(name);
                jw.WriteArrayStart();
                for (int i = 0; i < array.Length; i++)
                {
                    WriteFloat(jw, null, array[i]);
                }
                jw.WriteArrayEnd();
            }
        }
    }

    protected void WriteDoubleArray(JsonWriter jw, string name, double[] array)
    {
        if (name != null)
        {
            if (array != null)
            {
                jw.WritePropertyName(name);
                jw.WriteArrayStart();
                for (int i = 0; i < array.Length; i++)
                {
                    WriteDouble(jw, null, array[i]);
                }
                jw.WriteArrayEnd();
            }
        }
    }

    protected void WriteBooleanArray(JsonWriter jw, string name, bool[] array)
    {
        if (name != null)
        {
            if (array != null)
            {
                jw.WritePropertyName(name);
                jw.WriteArrayStart();
                for (int i = 0; i < array.Length; i++)
                {
                    WriteBoolean(jw, null, array[i]);
                }
                jw.WriteArrayEnd();
            }
        }
    }

    protected void WriteStringArray(JsonWriter jw, string name, string[] array)
    {
        if (name != null)
        {
            if (array != null)
            {
                jw.WritePropertyName(name);
                jw.WriteArrayStart();
                for (int i = 0; i < array.Length; i++)
                {
                    WriteString(jw, null, array[i]);
                }
                jw.WriteArrayEnd();
            }
        }
    }
}
