/*
 * Lays the listed sprites side by side and scrolls them as a looping strip. Setting position first
 * packs the sprites from zero by their widths. It then shifts each one by the stored position
 * modulo the total width, wraps any sprite pushed past either end, and subtracts offset times the
 * total width. Awake and OnValidate set position to zero to rebuild the layout.
 */
using UnityEngine;
using System.Collections.Generic;


[ExecuteInEditMode]
public class SpriteCycle : MonoBehaviour {


	[Range(0f,1f)]
	public float offset = 0f;

	public List<SpriteRenderer> spriteRenderers = new List<SpriteRenderer> ();
		

	float mPosition = 0f;
	float totalWidth = 1f;

	public float position
	{
		set
		{
			float scale = transform.localScale.x;


			mPosition = value;
			// The value is divided by the x scale, presumably so the scroll is in parent units.
			if(scale > 0)
				mPosition = mPosition / scale;

			Vector3 pos = Vector3.zero;
			totalWidth = 0f;
			for(int i = 0; i < spriteRenderers.Count; i++)
			{
				SpriteRenderer renderer = spriteRenderers[i];
				if(renderer && renderer.sprite)
				{
					renderer.transform.localPosition = pos;
					
					pos.x += renderer.sprite.bounds.size.x;
					
					totalWidth += renderer.sprite.bounds.size.x;
				}
			}
			
			// With totalWidth 10 and a stored position of 23, the strip shifts by 3. A negative
			// position keeps its sign in C# and shifts the strip left.
			float cyclePos = mPosition % totalWidth;
			for(int i = 0; i < spriteRenderers.Count; i++)
			{
				SpriteRenderer renderer = spriteRenderers[i];
				if(renderer && renderer.sprite)
				{
					Vector3 next = renderer.transform.localPosition + (Vector3.right * cyclePos);
					if(next.x <= -renderer.sprite.bounds.size.x)
					{
						next.x += totalWidth;
					}
					else if(next.x > totalWidth)
					{
						next.x -= totalWidth;
					}

					next.x -= (offset * totalWidth);
					renderer.transform.localPosition = next;
				}
			}
		}

		get
		{
			return mPosition;
		}
	}
	
	void Awake()
	{
		position = 0f; // Refresh the cycle for patching existing data;
	}

	void OnValidate()
	{
		position = 0f; // Refresh the cycle for patching existing data;
	}
}
