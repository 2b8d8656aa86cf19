/*
 * Read-only lookup of localized strings by id, built once from a packed byte array of key and
 * value pairs.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

namespace Brivabex.Localization {
	public class StringTable {
		Dictionary<string, string> m_table = new Dictionary<string, string>();

		public StringTable(byte[] bytes) {
			var i = 0;
			while (i < bytes.Length) {
				//一个string对，前面是4byte的长度信息，后续是一个UNICODE字符串
				var keyLength = BitConverter.ToInt32(bytes, i);
				// Lengths count bytes, not characters: Encoding.Unicode uses two bytes per UTF-16
				// unit, so a key 'ab' has length 4. BitConverter reads the length in the machine's
				// byte order.
				i += 4;
				var key = Encoding.Unicode.GetString(bytes, i, keyLength);
				i += keyLength;

				var valueLength = BitConverter.ToInt32(bytes, i);
				i += 4;
				var value = Encoding.Unicode.GetString(bytes, i, valueLength);
				i += valueLength;

				// Dictionary.Add throws on a duplicate key, so a repeated id makes construction
				// fail.
				m_table.Add(key, value);
			}
		}

		public bool Exists(string id) {
			string text;
			if (m_table.TryGetValue(id, out text)) return true;
			return false;
		}

		/// <summary>
		/// A missing id logs an error and yields an empty string instead of throwing.
		/// </summary>
		public string this[string id] {
			get {
				try {
					return m_table[id];
				}
				catch (System.Collections.Generic.KeyNotFoundException) {
					Debug.LogErrorFormat("Id '{0}' does not exist in the string table", id);
					return string.Empty;
				}
			}
		}
	}
}
