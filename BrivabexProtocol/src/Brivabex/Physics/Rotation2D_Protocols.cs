/*
 * Turns Rotation2D values into ProtoSharp bytes and back. Serialize_Static writes the angle with a
 * fresh writer. Deserialize_Static validates the slice, builds a default Rotation2D and passes it
 * to DeserializeFields_Static, which fills it and throws if the angle field never appears. The
 * instance and interface members all forward to this static pair, and Instance holds one ready
 * serializer.
 */
using ProtoSharp;

namespace Brivabex.Physics
{
	#region Serializers

	/// <summary>
	/// Serializer for Rotation2D. The rotation is stored as its angle: Radian is tag 1, a float.
	/// </summary>
	public class Rotation2D_Serializer : IProtoSerializer<Rotation2D>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
	{
		/// <summary>
		/// Fixed identifier returned through MetaId. MetaData and ReferenceMetaProviders stay null,
		/// so nothing beyond this identifier is described.
		/// </summary>
		public static readonly System.Guid MetaId_Static = new System.Guid("14cc822b-0dea-3b0a-a665-ffe02c73c2a4");
		public static readonly byte[] MetaData_Static = null;

		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public static readonly Rotation2D_Serializer Instance = new Rotation2D_Serializer();

		public System.Guid MetaId => MetaId_Static;

		public byte[] MetaData => MetaData_Static;

		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders => ReferenceMetaProviders_Static;

		public static byte[] Serialize_Static(Rotation2D message)
		{
			var writer = new ProtoSharp.ProtoWriter();

			writer.WriteFloat(1, message.Radian);

			return writer.ToBytesBuffer();
		}

		public byte[] Serialize(Rotation2D message)
		{
			return Serialize_Static(message);
		}

		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((Rotation2D)message);
		}

		/// <summary>
		/// Takes the message by ref, so assignments reach the caller's variable even if Rotation2D
		/// is a value type. Fields with any other tag are skipped, and if tag 1 appears twice the
		/// later value wins.
		/// </summary>
		public static void DeserializeFields_Static(ref Rotation2D message, ProtoSharp.ProtoReader reader)
		{
			bool has_Radian = false;
			foreach (var fieldReader in reader)
			{
				switch (fieldReader.Tag)
				{
					case 1:
						message.Radian = fieldReader.ToFloat();
						has_Radian = true;
						break;
				}
			}
			if (!has_Radian)
			{
				throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Rotation2D), 1, "Radian");
			}
		}

		public static Rotation2D Deserialize_Static(byte[] buffer, int start, int length)
		{
			// An empty input carries no fields, so it is reported as the missing Radian field.
			// This check runs before the range checks, so start is not validated when length is 0.
			if (buffer == null || buffer.Length == 0 || length == 0)
			{
				throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Rotation2D), 1, "Radian");
			}
			if (start < 0 || start >= buffer.Length)
				throw new System.ArgumentOutOfRangeException(nameof(start));
			if (length < 0 || start + length > buffer.Length)
				throw new System.ArgumentOutOfRangeException(nameof(length));
			var message = new Rotation2D();
			var reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(ref message, reader);

			return message;
		}

		public Rotation2D Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public Rotation2D Deserialize(byte[] buffer)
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

	#endregion
}
