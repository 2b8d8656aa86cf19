using System;
using ProtoSharp.Inspection;

namespace ProtoSharp.Extensions
{
	// *DESIGN* ProtoSerializer.Extensions.ProtoCustomSerializer<>
	public abstract class ProtoCustomSerializer<T>
		: IProtoSerializer<T>
		, IProtoCustomInspector
	{
#region IProtoMetaProvider

		/// <summary>
		/// <typeparamref name="T"/> の型情報に関連付けられた GUID.
		/// 型情報から自動的に決定するため、サブクラスが変更することはできない。
		/// </summary>
		// *DESIGN* ProtoSerializer.ICustomSerializer<>.MetaId
		public static readonly Guid MetaId_Static = typeof(T).GUID;


		byte[] _metaData;


		// *DESIGN* ProtoSerializer.ICustomSerializer<>.MetaId
		public Guid MetaId { get { return MetaId_Static; } }

		// *DESIGN* ProtoSerializer.ICustomSerializer<>.ExportMetaData
		public byte[] MetaData
		{
			get
			{
				// キャッシュ
				if (_metaData == null)
				{
					// Combines the message name, id and subclass data, so GetCustomMetaData must
					// be ready at first access.
					_metaData = ProtoInspector.SerializeMetaObject(CreateMetaCustomInspector(this, GetCustomMetaData()));
				}
				return _metaData;
			}
		}

		static MetaCustomInspector CreateMetaCustomInspector(ProtoCustomSerializer<T> customSerializer, byte[] customMetaData)
		{
			return new MetaCustomInspector
			{
				Name = MessageHelper.ToMessageFullName(typeof(T)),
				MetaId = customSerializer.MetaId,
				CustomMetaData = customMetaData,
			};
		}

		// *DESIGN* ProtoSerializer.ICustomSerializer<>.ReferenceMetaProviders
		public virtual IProtoMetaProvider[] ReferenceMetaProviders { get { return null; } }


#endregion

		/// <summary>
		/// 指定した値を Protocol Buffer のバイナリにシリアライズします。
		/// </summary>
		// *DESIGN* ProtoSerializer.ICustomSerializer<>.ExportMessage
		public abstract byte[] Serialize(T message);

		/// <summary>
		/// 指定した値を Protocol Buffer のバイナリにシリアライズします。
		/// </summary>
		public byte[] Serialize(object message)
		{
			// Throws InvalidCastException for a wrong type, and for null when T is a value type.
			return Serialize((T)message);
		}

		/// <summary>
		/// 指定した Protocol Buffer のバイナリをデシリアライズし、指定した型にして返します。
		/// </summary>
		public T Deserialize(byte[] buffer)
		{
			// A null buffer passes length 0 so the length check in the subclass reports it.
			return Deserialize(buffer, 0, buffer == null ? 0 : buffer.Length);
		}

		/// <summary>
		/// 指定した Protocol Buffer のバイナリをデシリアライズし、指定した型にして返します。
		/// </summary>
		object IProtoSerializer.Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, 0, buffer == null ? 0 : buffer.Length);
		}

		/// <summary>
		/// 指定した Protocol Buffer のバイナリをデシリアライズし、指定した型にして返します。
		/// </summary>
		public T Deserialize(byte[] buffer, int start, int length)
		{
			T value;
			Deserialize(out value, buffer, start, length);
			return value;
		}

		/// <summary>
		/// 指定した Protocol Buffer のバイナリをデシリアライズし、指定した型にして返します。
		/// </summary>
		object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize(buffer, start, length);
		}

		/// <summary>
		/// 指定した Protocol Buffer からシリアライズ前の値を取得します。
		/// 戻り値 には、オブジェクトの論理サイズが設定されます。
		/// </summary>
		// *DESIGN* ProtoSerializer.ICustomSerializer<>.ImportMessage
		public abstract int Deserialize(out T value, byte[] buffer, int start, int length);


		#region IProtoCustomInspector

		/// <summary>
		/// <see cref="MetaData"/>でシリアライズしたデータ設定以外のデータを設定する。
		/// </summary>
		/// <returns>追加するデータ</returns>
		protected virtual byte[] GetCustomMetaData() { return null; }

		// *DESIGN* ProtoSerializer.ICustomSerializer<>.Inspect
		public virtual int Inspect(ProtoBufferRef metaData, ProtoBufferRef data, out String result)
		{
			result = string.Empty;
			return 0;
		}

		#endregion
	}
}
