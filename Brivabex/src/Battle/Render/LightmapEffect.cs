/*
 * Post-processes this camera's image through m_mat, after Start binds the LightCamera texture to
 * the material's _Lightmap property.
 */
using UnityEngine;

namespace Brivabex.Battle.Render
{
	public class LightmapEffect : MonoBehaviour{

		public LightCamera m_lightCamera = null;
		public Material m_mat = null;

		void Start()
		{
			m_mat.SetTexture ("_Lightmap", m_lightCamera.Lightmap);
		}

		void OnRenderImage(RenderTexture src, RenderTexture dest)
		{
			Graphics.Blit (src, dest, m_mat);
		}

	}
}
