/*
 * Renders the attached camera into a half-screen ARGB32 texture created in Awake, and exposes that
 * texture as Lightmap.
 */
using UnityEngine;


namespace Brivabex.Battle.Render
{
	public class LightCamera : MonoBehaviour {

		RenderTexture m_rt = null;

		void Awake ()
		{
			m_rt = new RenderTexture (Screen.width/2, Screen.height/2, 0, RenderTextureFormat.ARGB32);
			var camera = GetComponent<Camera>();
			camera.targetTexture = m_rt;
		}

		public Texture Lightmap
		{
			get
			{ 
				return m_rt;
			}
		}
	}
}
