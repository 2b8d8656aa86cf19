/*
 * Reads and writes navigation-mesh data in ProtoSharp's tagged binary format, with one serializer
 * each for NavMeshData, its Bound and its Polygon. NavMeshData_Serializer nests Bounds as field 1
 * and each polygon as repeated field 2, using the other two classes' static methods. Bound writes
 * Max and Min as fields 1 and 2, Polygon writes each vertex as repeated field 1, and
 * Vector2DSerializer encodes every point. Reading first runs Deserialize_Static, which checks the
 * byte range and creates the message, then DeserializeFields_Static, which walks the fields and
 * enforces the required ones.
 */
using Brivabex.PathFinding;
using Brivabex.Physics;
using ProtoSharp;
using System;
using System.Linq;
using Pelretix.Protocol.FixedMath;

namespace Brivabex.PathFinding
{
	#region Serializers

	/// <summary>
	/// Both Max and Min are required: writing always emits them, and reading throws if either is
	/// absent.
	/// </summary>
	public class NavMeshData_Bound_Serializer : IProtoSerializer<NavMeshData.Bound>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
	{
		/// <summary>
		/// Constant identifier returned by MetaId; MetaData and ReferenceMetaProviders are null, so
		/// this provider reports no metadata and no referenced providers.
		/// </summary>
		public static readonly System.Guid MetaId_Static = new System.Guid("23600013-c7f8-3662-8b28-9ccdcca1b221");
		public static readonly byte[] MetaData_Static = null;

		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		/// <summary>
		/// Shared instance; nothing in the class keeps state, so one object can serve every caller.
		/// </summary>
		public static readonly NavMeshData_Bound_Serializer Instance = new NavMeshData_Bound_Serializer();

		public System.Guid MetaId => MetaId_Static;

		public byte[] MetaData => MetaData_Static;

		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders => ReferenceMetaProviders_Static;

		public static byte[] Serialize_Static(NavMeshData.Bound message)
		{
			// A null message is rejected before the writer is created.
			if (message == null)
				throw new System.ArgumentNullException(nameof(message));

			var writer = new ProtoSharp.ProtoWriter();

			// Each point is encoded separately by Vector2DSerializer and stored as a
			// length-delimited nested field, Max under tag 1 and Min under tag 2.
			writer.WriteBytes(1, Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.Max)); 

			writer.WriteBytes(2, Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.Min)); 

            return writer.ToBytesBuffer();
        }

		public static byte[] SerializeObject_Static(object message)
		{
			// A non-Bound argument fails the cast with InvalidCastException; null passes the cast
			// and reaches the ArgumentNullException.
			return Serialize_Static((NavMeshData.Bound)message);
		}

		public byte[] Serialize(NavMeshData.Bound message)
		{
			return Serialize_Static(message);
		}

		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((NavMeshData.Bound)message);
		}

		public static void DeserializeFields_Static(NavMeshData.Bound message, ProtoSharp.ProtoReader reader)
		{
			bool has_Max = false;
			bool has_Min = false;
			// Fields may arrive in any order; tags other than 1 and 2 fall through the switch and
			// are skipped, and a repeated tag overwrites the earlier value, so the last one wins.
			foreach (var fieldReader in reader)
			{
				switch (fieldReader.Tag)
				{
					case 1:
						// ToBytesRef yields the nested field as a slice (Buffer, Start, Length) of
						// the input, which is decoded without copying it out first.
						var buffer_Max = fieldReader.ToBytesRef();
						message.Max = Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(buffer_Max.Buffer, buffer_Max.Start, buffer_Max.Length);
						has_Max = true;
						break;
					case 2:
						var buffer_Min = fieldReader.ToBytesRef();
						message.Min = Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(buffer_Min.Buffer, buffer_Min.Start, buffer_Min.Length);
						has_Min = true;
						break;
				}
			}
			// Presence is checked only after the loop, so it is judged over the whole message; Max
			// is checked before Min.
			if (!has_Max)
			{
				throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(NavMeshData.Bound), 1, "Max");
			}
			if (!has_Min)
			{
				throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(NavMeshData.Bound), 2, "Min");
			}
		}

		public static NavMeshData.Bound Deserialize_Static(byte[] buffer, int start, int length)
		{
			// An empty message has no fields, so it is reported as missing the first required
			// field rather than as a range error; this check comes first, so length 0 wins even
			// with a bad start.
			if (buffer == null || buffer.Length == 0 || length == 0)
			{
				throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(NavMeshData.Bound), 1, "Max");
			}
			// The slice must lie inside the buffer: with a 10-byte buffer, start 4 and length 6
			// pass, while length 7 gives 4 + 7 = 11 > 10 and throws.
			if (start < 0 || start >= buffer.Length)
				throw new System.ArgumentOutOfRangeException(nameof(start));
			if (length < 0 || start + length > buffer.Length)
				throw new System.ArgumentOutOfRangeException(nameof(length));
			var message = new NavMeshData.Bound();
			var reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			
            return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public NavMeshData.Bound Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public NavMeshData.Bound Deserialize(byte[] buffer)
		{
			// A null buffer goes through the empty-input branch, so it raises the same missing-Max
			// exception.
			if (buffer == null)
				return Deserialize_Static(null, 0, 0);
			else
				return Deserialize_Static(buffer, 0, buffer.Length);
		}

		object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		object IProtoSerializer.Deserialize(byte[] buffer)
		{
			if (buffer == null)
				return Deserialize_Static(null, 0, 0);
			else
				return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}

	/// <summary>
	/// Polygon has no required fields, so an empty input is a valid polygon.
	/// </summary>
	public class NavMeshData_Polygon_Serializer : IProtoSerializer<NavMeshData.Polygon>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
	{
		public static readonly System.Guid MetaId_Static = new System.Guid("86f2004b-2895-3f41-8712-c108ff9b5b3a");
		public static readonly byte[] MetaData_Static = null;

		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public static readonly NavMeshData_Polygon_Serializer Instance = new NavMeshData_Polygon_Serializer();

		public System.Guid MetaId => MetaId_Static;

		public byte[] MetaData => MetaData_Static;

		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders => ReferenceMetaProviders_Static;

		public static byte[] Serialize_Static(NavMeshData.Polygon message)
		{
			if (message == null)
				throw new System.ArgumentNullException(nameof(message));

			var writer = new ProtoSharp.ProtoWriter();

			// A null Vertices array writes nothing, just as an empty one does; both produce a
			// zero-length message.
			if (message.Vertices != null)
			{
				// Vertices are written in index order and appended back in arrival order, so their
				// order survives a round trip.
				for (int i = 0; i < message.Vertices.Length; i++)
				{
					writer.WriteBytes(1, Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.Vertices[i]));
				}
			}

            return writer.ToBytesBuffer();
        }

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((NavMeshData.Polygon)message);
		}

		public byte[] Serialize(NavMeshData.Polygon message)
		{
			return Serialize_Static(message);
		}

		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((NavMeshData.Polygon)message);
		}

		public static void DeserializeFields_Static(NavMeshData.Polygon message, ProtoSharp.ProtoReader reader)
		{
			// Vertices are gathered in a list and turned into a new array at the end, so Vertices
			// is always replaced, with an empty array when no tag-1 field appears.
			System.Collections.Generic.ICollection<Brivabex.Physics.Vector2D> verticesColl = new System.Collections.Generic.List<Brivabex.Physics.Vector2D>();
			foreach (var fieldReader in reader)
			{
				switch (fieldReader.Tag)
				{
					case 1:
						var buffer_Vertices = fieldReader.ToBytesRef();
						verticesColl.Add(Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(buffer_Vertices.Buffer, buffer_Vertices.Start, buffer_Vertices.Length));
						break;
				}
			}
			message.Vertices = verticesColl.ToArray();
		}

		public static NavMeshData.Polygon Deserialize_Static(byte[] buffer, int start, int length)
		{
			// Empty input returns a fresh Polygon without calling DeserializeFields_Static, so
			// Vertices stays as the Polygon constructor leaves it instead of being set to an empty
			// array.
			if (buffer == null || buffer.Length == 0 || length == 0)
			{
				return new NavMeshData.Polygon();
			}
			if (start < 0 || start >= buffer.Length)
				throw new System.ArgumentOutOfRangeException(nameof(start));
			if (length < 0 || start + length > buffer.Length)
				throw new System.ArgumentOutOfRangeException(nameof(length));
			var message = new NavMeshData.Polygon();
			var reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			
            return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public NavMeshData.Polygon Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public NavMeshData.Polygon Deserialize(byte[] buffer)
		{
			if (buffer == null)
				return Deserialize_Static(null, 0, 0);
			else
				return Deserialize_Static(buffer, 0, buffer.Length);
		}

		object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		object IProtoSerializer.Deserialize(byte[] buffer)
		{
			if (buffer == null)
				return Deserialize_Static(null, 0, 0);
			else
				return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}

	/// <summary>
	/// Bounds is required as field 1; Polygons is an optional repeated field 2 whose entries are
	/// each a nested Polygon message.
	/// </summary>
	public class NavMeshData_Serializer : IProtoSerializer<NavMeshData>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
	{
		public static readonly System.Guid MetaId_Static = new System.Guid("66ec73ac-e854-3cd4-a136-a978c4aa1277");
		public static readonly byte[] MetaData_Static = null;

		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public static readonly NavMeshData_Serializer Instance = new NavMeshData_Serializer();

		public System.Guid MetaId => MetaId_Static;

		public byte[] MetaData => MetaData_Static;

		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders => ReferenceMetaProviders_Static;

		public static byte[] Serialize_Static(NavMeshData message)
		{
			if (message == null)
				throw new System.ArgumentNullException(nameof(message));

			var writer = new ProtoSharp.ProtoWriter();

			// A missing Bounds fails at write time with the same exception and tag a reader would
			// raise, so a message without bounds is never produced.
			if (message.Bounds == null)
				throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(NavMeshData), 1, "Bounds");
			writer.WriteBytes(1, NavMeshData_Bound_Serializer.Serialize_Static(message.Bounds)); 

			// Null Polygons writes no tag-2 fields, but a null entry inside the array throws
			// ProtoNullValueException and the partly filled writer is dropped.
			if (message.Polygons != null)
			{
				for (int i = 0; i < message.Polygons.Length; i++)
				{
					if (message.Polygons[i] == null)
						throw new ProtoSharp.ProtoNullValueException();
					// A polygon without vertices yields a zero-length field; on reading, that
					// slice has length 0 and takes Polygon's empty-input branch.
					writer.WriteBytes(2, NavMeshData_Polygon_Serializer.Serialize_Static(message.Polygons[i]));
				}
			}

            return writer.ToBytesBuffer();
        }

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((NavMeshData)message);
		}

		public byte[] Serialize(NavMeshData message)
		{
			return Serialize_Static(message);
		}

		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((NavMeshData)message);
		}

		public static void DeserializeFields_Static(NavMeshData message, ProtoSharp.ProtoReader reader)
		{
			bool has_Bounds = false;
			System.Collections.Generic.ICollection<Brivabex.PathFinding.NavMeshData.Polygon> polygonsColl = new System.Collections.Generic.List<Brivabex.PathFinding.NavMeshData.Polygon>();
			foreach (var fieldReader in reader)
			{
				switch (fieldReader.Tag)
				{
					case 1:
						var buffer_Bounds = fieldReader.ToBytesRef();
						// A nested Bound missing Max or Min throws from inside this call and
						// aborts the whole read; a repeated tag 1 replaces the earlier Bounds.
						message.Bounds = NavMeshData_Bound_Serializer.Deserialize_Static(buffer_Bounds.Buffer, buffer_Bounds.Start, buffer_Bounds.Length);
						has_Bounds = true;
						break;
					case 2:
						var buffer_Polygons = fieldReader.ToBytesRef();
						// Polygons are appended in arrival order.
						polygonsColl.Add(NavMeshData_Polygon_Serializer.Deserialize_Static(buffer_Polygons.Buffer, buffer_Polygons.Start, buffer_Polygons.Length));
						break;
				}
			}
			if (!has_Bounds)
			{
				throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(NavMeshData), 1, "Bounds");
			}
			// Polygons is always assigned, as an empty array when the message carries no tag-2
			// fields.
			message.Polygons = polygonsColl.ToArray();
		}

		public static NavMeshData Deserialize_Static(byte[] buffer, int start, int length)
		{
			if (buffer == null || buffer.Length == 0 || length == 0)
			{
				// Empty input cannot hold the required Bounds, so it is reported as missing before
				// the range checks run.
				throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(NavMeshData), 1, "Bounds");
			}
			if (start < 0 || start >= buffer.Length)
				throw new System.ArgumentOutOfRangeException(nameof(start));
			if (length < 0 || start + length > buffer.Length)
				throw new System.ArgumentOutOfRangeException(nameof(length));
			var message = new NavMeshData();
			var reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			
            return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public NavMeshData Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public NavMeshData Deserialize(byte[] buffer)
		{
			// A null buffer becomes the empty-input case and throws the missing-Bounds exception.
			if (buffer == null)
				return Deserialize_Static(null, 0, 0);
			else
				return Deserialize_Static(buffer, 0, buffer.Length);
		}

		object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		object IProtoSerializer.Deserialize(byte[] buffer)
		{
			if (buffer == null)
				return Deserialize_Static(null, 0, 0);
			else
				return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}

	#endregion
}
