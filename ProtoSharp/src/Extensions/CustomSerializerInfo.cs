/*
 * Scans an assembly for classes that derive, directly or through intermediate bases, from
 * ProtoCustomSerializer<T>, and maps each message type T to a descriptor built by a
 * caller-supplied factory. A second serializer for the same message type stops the load. Each
 * descriptor checks that its serializer type exposes a public static Instance field or property
 * typed as the serializer itself. It then reads that singleton once and caches it as both
 * IProtoMetaProvider and IProtoCustomInspector. The check must run before the read, because the
 * read uses the members the check recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ProtoSharp.Inspection;

namespace ProtoSharp.Extensions
{
	// *DESIGN* ProtoSerializer.Extensions.CustomSerializerInfo
	internal class CustomSerializerInfo
	{
		/// <summary>
		/// Open generic definition that each base type's GetGenericTypeDefinition() is compared
		/// against while walking a class's base chain.
		/// </summary>
		static readonly Type CustomSerializerType = typeof(ProtoCustomSerializer<>).GetGenericTypeDefinition();

		Type _messageType;

		Type _serializerType;
		/// <summary>
		/// Set by ValidateCustomSerializerInstance; when both this and _instanceProperty are set,
		/// UpdateInstance reads the field and ignores the property.
		/// </summary>
		FieldInfo _instanceField;
		PropertyInfo _instanceProperty;

		// Cache value of _instanceField.GetValue / _instanceProperty.GetValue();
		IProtoMetaProvider _metaProvider;
		/// <summary>
		/// Filled through 'as' casts in UpdateInstance(object), so either one stays null when the
		/// Instance value doesn't implement that interface.
		/// </summary>
		IProtoCustomInspector _customInspector;


		/// <summary>
		/// 指定されたアセンブリからCustom Serializerを検索し、指定された型情報を用いて対応表を構築する。
		/// </summary>
		/// <typeparam name="T">対応表の型情報。もしくは、サブクラス（共変する型）。</typeparam>
		/// <param name="assembly">Custom serializerを検索するアセンブリ。</param>
		/// <param name="customSerializers">検索後に設定する対応表。</param>
		/// <param name="creator">Custom serializerの検索時、対応表を構築するために用いる関数。</param>
		internal static void LoadCustomSerializers<T>(Assembly assembly, Dictionary<Type, T> customSerializers, Func<Type, Type, T> creator)
			where T : CustomSerializerInfo
		{
			// Every type the assembly defines is tested, and only its base-class chain decides
			// whether it is registered.
			foreach (var type in assembly.GetTypes())
			{
				// ProtoCustomSerializer<T> を継承していないと無視。
				var baseType = GetCustomSerializerBaseType(type);
				if (baseType != null)
				{
					// The single generic argument of the matched base is the key, e.g. DateTime
					// for a class deriving from ProtoCustomSerializer<DateTime>.
					var messageType = baseType.GetGenericArguments()[0];

					T exist;
					// Entries added before a duplicate is found stay in the dictionary when this
					// throws, and the message names the serializer registered first.
					if (customSerializers.TryGetValue(messageType, out exist))
					{
						throw new ProtoCustomSerializerLoadException("The custom serializer of message {0} is already defined: {1}", messageType.FullName, exist.SerializerType.FullName);
					}

					// creator is called as (messageType, serializerType); any exception it throws
					// propagates here and leaves the earlier entries in place.
					customSerializers.Add(messageType, creator(messageType, type));
				}
			}
		}

		/// <summary>
		/// Starts from classType's base rather than classType itself and returns the first closed
		/// ProtoCustomSerializer&lt;X&gt; found above it. It returns null for null input and for
		/// types whose chain reaches object or a null base without a match.
		/// </summary>
		private static Type GetCustomSerializerBaseType(Type classType)
		{
			if (classType != null)
			{
				/*
				 * ProtoCustomSerializer<> は abstact.
				 * このクラスと void 型のインスタンスは判定対象外。
				 */
				classType = classType.BaseType;

				// Interfaces and object have a null BaseType, so the loop also ends for them
				// without a match.
				while (classType != null && classType != typeof(object))
				{
					// ProtoCustomSerializer<> とマッチするなら OK.
					if (classType.IsGenericType && classType.GetGenericTypeDefinition() == CustomSerializerType)
						return classType;

					classType = classType.BaseType;
				}
			}
			return null;
		}


		/// <summary>
		/// Throws ArgumentNullException for either null argument. Throws
		/// ProtoCustomSerializerLoadException when Instance is missing, has the wrong type, lacks a
		/// public getter, or holds null.
		/// </summary>
		public CustomSerializerInfo(Type messageType, Type serializerType)
		{
			if (messageType == null) throw new ArgumentNullException("messageType");
			if (serializerType == null) throw new ArgumentNullException("serializerType");

			_messageType = messageType;
			_serializerType = serializerType;

			// Must come before UpdateInstance, which reads the _instanceField and
			// _instanceProperty set here.
			ValidateCustomSerializerInstance();

			UpdateInstance();
		}


		public Type MessageType { get { return _messageType; } }

		public Type SerializerType { get { return _serializerType; } }

		public IProtoMetaProvider MetaProvider { get { return _metaProvider; } }

		public IProtoCustomInspector CustomInspector { get { return _customInspector; } }


		/// <summary>
		/// Instanceがない、もしくは、型が違う場合は例外を生成する。
		/// </summary>
		private void ValidateCustomSerializerInstance()
		{
			// Only public static members are found, so an instance member or a non-public static
			// member named Instance counts as absent.
			var fieldInfo = _serializerType.GetField("Instance", BindingFlags.Static | BindingFlags.Public);
			var propertyInfo = _serializerType.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public);
			if (fieldInfo == null && propertyInfo == null)
			{
				throw new ProtoCustomSerializerLoadException("The custom serializer {0} must have a public static field or property: Instance.", _serializerType.FullName);
			}

			// The type must match exactly; a field typed as a base class or interface of the
			// serializer is rejected.
			if (fieldInfo != null && fieldInfo.FieldType != _serializerType)
			{
				throw new ProtoCustomSerializerLoadException("The Instance field of custom serializer {0} must have the same type as the serializer itself.", _serializerType.FullName);
			}

			if (propertyInfo != null)
			{
				if (propertyInfo.PropertyType != _serializerType)
				{
					throw new ProtoCustomSerializerLoadException("The Instance property of custom serializer {0} must have the same type as the serializer itself.", _serializerType.FullName);
				}
				// GetGetMethod() with no arguments returns only a public getter, so a property
				// whose getter is non-public fails here.
				if (propertyInfo.GetGetMethod() == null)
				{
					throw new ProtoCustomSerializerLoadException("The custom serializer {0} must have a public getter for property: Instance.", _serializerType.FullName);
				}
			}

			_instanceField = fieldInfo;
			_instanceProperty = propertyInfo;
		}

		/// <summary>
		/// SerializerType.Instance 静的フィールドからインスタンスを読み取って、IProtoCustomInspector 及び IProtoMetaProvider に割り当てる。
		/// </summary>
		private void UpdateInstance()
		{
			// The field takes priority over the property when validation found both.
			if (_instanceField != null)
			{
				object instance = _instanceField.GetValue(null);
				if (instance == null)
				{
					throw new ProtoCustomSerializerLoadException("The Instance field of custom serializer {0} must be initialized.", _serializerType.FullName);
				}

				UpdateInstance(instance);
			}
			else if (_instanceProperty != null)
			{
				object instance = _instanceProperty.GetValue(null, null);

				if (instance == null)
				{
					throw new ProtoCustomSerializerLoadException("The Instance property of custom serializer {0} must be initialized.", _serializerType.FullName);
				}
				UpdateInstance(instance);
			}
			else
			{
				throw new ProtoCustomSerializerLoadException("Cannot find the Instance field or Instance property from custom serializer {0}.", _serializerType.FullName);
			}
		}

		private void UpdateInstance(object instance)
		{
			_metaProvider = instance as IProtoMetaProvider;
			_customInspector = instance as IProtoCustomInspector;
		}
	}
}
