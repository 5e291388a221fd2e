/*
 * Checks the data layer. Rows of table 1 come from DataManager with their file values. The same
 * row object is returned on every call, an unknown ID gives null and the list is in ID order. A
 * JsonTestModel_1 must keep its fields through SaveJson and LoadJson.
 */
using System.Collections.Generic;
using Xunit;
using ZendeLix;

namespace Game.Tests
{
	public class DataTests
	{
		[Fact]
		public void ARowHasTheValuesOfItsTableFileAndIsHandedBackEachTime()
		{
			using (new Game())
			{
				ModelSound sound = DataManager.Instance.GetModel<ModelSound>(1, 1002);
				Assert.Equal("Sound/Music/GameHall", sound.Path);
				Assert.Equal("GameHall", sound.Scene);
				// The second lookup must return the very same object, so rows are kept rather than
				// built again.
				Assert.Same(sound, DataManager.Instance.GetModel<ModelSound>(1, 1002));
				Assert.Null(DataManager.Instance.GetModel<ModelSound>(1, 99999));
				List<ModelSound> all = DataManager.Instance.GetModels<ModelSound>(1);
				// The first five IDs of the list come in ascending order.
				Assert.Equal(new[] { 12, 13, 1001, 1002, 1003 }, all.GetRange(0, 5).ConvertAll(s => s.ID));
				Assert.Contains(sound, all);
			}
		}

		[Fact]
		public void ABaseJsonObjectKeepsItsFieldsThroughSaveAndLoad()
		{
			JsonTestModel_1 model = new JsonTestModel_1();
			model.m_int = -7;
			model.m_float = 0.1f;
			model.m_bool = true;
			// A quote and a backslash inside the text test the escaping of SaveJson and LoadJson.
			model.m_string = "引号\"和\\斜杠";
			model.m_object = new JsonTestModel_2();
			model.m_object.m2_intarray = new[] { 5, 6 };
			model.m_objectarray = new[] { new JsonTestModel_2(), new JsonTestModel_2() };
			model.m_objectarray[1].m2_stringarray = new[] { "x" };

			JsonTestModel_1 back = new JsonTestModel_1();
			back.LoadJson(model.SaveJson());

			Assert.Equal(-7, back.m_int);
			Assert.Equal(0.1f, back.m_float);
			Assert.True(back.m_bool);
			// m_double and the float and bool arrays are never set here, so these checks hold for
			// the values the model classes start with.
			Assert.Equal(2.5, back.m_double);
			Assert.Equal(model.m_string, back.m_string);
			Assert.Equal(new[] { 5, 6 }, back.m_object.m2_intarray);
			Assert.Equal(new[] { 1.1f, 2.2f, 3.3f }, back.m_object.m2_floatarray);
			Assert.Equal(new[] { true, false, true }, back.m_object.m2_boolarray);
			Assert.Equal(2, back.m_objectarray.Length);
			Assert.Equal(new[] { "x" }, back.m_objectarray[1].m2_stringarray);
			// Saving the loaded copy must give the same text as the original.
			Assert.Equal(model.SaveJson(), back.SaveJson());
		}
	}
}
