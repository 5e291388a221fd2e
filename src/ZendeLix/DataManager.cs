/*
 * Loads each tab-separated table from Resources once per table ID and builds one row object per
 * line by reflection, matching header names to the row type's properties. Each table is cached
 * both as an ordered list and by row ID, and both getters go through LoadTable, which yields false
 * for a missing file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

namespace ZendeLix
{
	/// <summary>
	/// 数据表管理：Resources/Data/表ID.txt，制表符分隔，第一行是属性名，数组格子用逗号分隔
	/// </summary>
	public class DataManager : Singleton<DataManager>
	{
		private Dictionary<int, List<DataModelBase>> m_dRows = new Dictionary<int, List<DataModelBase>>();
		private Dictionary<int, Dictionary<int, DataModelBase>> m_dRowsById = new Dictionary<int, Dictionary<int, DataModelBase>>();

		/// <summary>
		/// 取一行，没有时为 null
		/// </summary>
		public T GetModel<T>(int table, int id) where T : DataModelBase, new()
		{
			DataModelBase row;
			// The first T used for a table fixes its row type; a later call with another T finds
			// rows that the as cast turns into null.
			if (LoadTable<T>(table) && m_dRowsById[table].TryGetValue(id, out row))
			{
				return row as T;
			}
			return null;
		}

		/// <summary>
		/// 取整张表，按文件中的顺序
		/// </summary>
		public List<T> GetModels<T>(int table) where T : DataModelBase, new()
		{
			List<T> list = new List<T>();
			if (LoadTable<T>(table))
			{
				foreach (DataModelBase row in m_dRows[table])
				{
					list.Add(row as T);
				}
			}
			return list;
		}

		private bool LoadTable<T>(int table) where T : DataModelBase, new()
		{
			if (m_dRows.ContainsKey(table))
			{
				return true;
			}
			TextAsset ta = Resources.Load<TextAsset>("Data/" + table);
			if (ta == null)
			{
				Debug.LogError("data table " + table + " (" + typeof(T).Name + ") not found");
				return false;
			}
			List<DataModelBase> rows = new List<DataModelBase>();
			Dictionary<int, DataModelBase> byId = new Dictionary<int, DataModelBase>();
			string[] lines = ta.text.Replace("\r", "").Split('\n');
			string[] names = lines[0].Split('\t');
			PropertyInfo[] props = new PropertyInfo[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				// A header with no matching property leaves a null entry, so that column is
				// skipped on every row.
				props[i] = typeof(T).GetProperty(names[i].Trim());
				if (props[i] == null)
				{
					Debug.LogError("data table " + table + ": " + typeof(T).Name + " has no " + names[i]);
				}
			}
			for (int l = 1; l < lines.Length; l++)
			{
				if (lines[l].Trim().Length == 0)
				{
					continue;
				}
				string[] cells = lines[l].Split('\t');
				T row = new T();
				for (int i = 0; i < props.Length && i < cells.Length; i++)
				{
					if (props[i] != null && cells[i].Length > 0)
					{
						props[i].SetValue(row, ParseCell(cells[i], props[i].PropertyType));
					}
				}
				rows.Add(row);
				// A repeated ID keeps both rows in the list but only the later one in the map;
				// with no ID column every row keys as 0.
				byId[row.ID] = row;
			}
			m_dRows[table] = rows;
			m_dRowsById[table] = byId;
			return true;
		}

		private static object ParseCell(string cell, Type type)
		{
			if (type.IsArray)
			{
				// Example: "1, 2,3" for int[] gives {1, 2, 3}; an empty part, as in "1,,2", makes
				// Convert.ChangeType throw.
				string[] parts = cell.Split(',');
				Array array = Array.CreateInstance(type.GetElementType(), parts.Length);
				for (int i = 0; i < parts.Length; i++)
				{
					array.SetValue(ParseCell(parts[i].Trim(), type.GetElementType()), i);
				}
				return array;
			}
			if (type == typeof(string))
			{
				return cell.Replace("\\n", "\n");
			}
			if (type == typeof(bool))
			{
				// Only "1" or "true" in any case gives true.
				return cell == "1" || cell.ToLower() == "true";
			}
			return Convert.ChangeType(cell, type, CultureInfo.InvariantCulture);
		}
	}
}
