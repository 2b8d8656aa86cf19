/*
 * Asset, creatable from the Unity asset menu, that holds a serialized list of text files for
 * string tables.
 */
using UnityEngine;


namespace Brivabex.Localization {
	[CreateAssetMenu]
	public class StringTableDef : ScriptableObject {
		[SerializeField]
		TextAsset[] m_stringFiles;

		public TextAsset[] StringFiles { get { return m_stringFiles; } }

		public StringTableDef() {
		}
	}
}
