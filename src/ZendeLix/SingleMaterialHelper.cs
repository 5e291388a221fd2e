/*
 * Applies configured shader parameters to one lazily created material and assigns it to a renderer
 * slot; every call reuses that same material, so every renderer given it shows the latest
 * parameters.
 */
using UnityEngine;

namespace ZendeLix
{
	public class SingleMaterialHelper : BaseMaterialHelper
	{
		private Material SingleMat;
		
		public override Material SetMat (RenderHelper render, int index)
		{
			if (SingleMat == null)
			{
				Shader shader = Shader.Find (m_sShaderName);
				SingleMat = new Material (shader);
			}
			
			Material newMat = SingleMat;
			
			for (int i = 0; i < m_lParamNames.Count; i++)
			{
				// Type codes: 0 is a texture found by asset path in the current screen's
				// resources, 1 a vector, 2 a matrix, 3 a float; other codes are skipped.
				switch(m_lParamTypes[i])
				{
				case 0:
					Texture _tex = (Texture)ScreenManager.Instance.CurrScreen.GetResourceOfAssetPath(m_lParamValuesStr[i]).ResObject;
					newMat.SetTexture(m_lParamNames[i], _tex);
					break;
				case 1:
					newMat.SetVector(m_lParamNames[i], m_lParamValuesVec[i]);
					break;
				case 2:
					newMat.SetMatrix(m_lParamNames[i], m_lParamValuesMatrix[i]);
					break;
				case 3:
					newMat.SetFloat(m_lParamNames[i], m_lParamValuesFloat[i]);
					break;
				}
			}

			Material[] _sharedmats = render.GetSharedMaterials ();

				render.SetSharedMaterial (newMat, index);
			return newMat;
		} // End of SetMat
	} // End of Class SingleMaterialHelper
}
