/*
 * Component holding a single serialized map sprite field.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Rendering;

namespace Brivabex.Battle {
	public class MapWidgetSpriteHolder : MonoBehaviour {
		//Sprite Holder
		public Sprite Map;
	}
}
