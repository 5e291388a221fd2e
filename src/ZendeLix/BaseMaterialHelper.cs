/*
 * Base for helpers that keep a shader name and shader parameters as lists of names, type codes and
 * values split by kind, which subclasses apply to one material of a RenderHelper.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZendeLix
{
	/// <summary>
	/// 材质参数
	/// </summary>
	public abstract class BaseMaterialHelper
	{
		protected string m_sShaderName;
		protected List<string> m_lParamNames = new List<string>();
		protected List<int> m_lParamTypes = new List<int>();
		protected List<string> m_lParamValuesStr = new List<string>();
		protected List<Vector4> m_lParamValuesVec = new List<Vector4>();
		protected List<Matrix4x4> m_lParamValuesMatrix = new List<Matrix4x4>();
		protected List<float> m_lParamValuesFloat = new List<float>();

		/// <summary>
		/// 按参数设置渲染器第 index 个材质，返回该材质
		/// </summary>
		public abstract Material SetMat(RenderHelper render, int index);
	}
}
