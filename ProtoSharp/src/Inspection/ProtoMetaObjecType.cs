using System;


namespace ProtoSharp.Inspection
{
	/// <summary>
	/// Kind of a ProtoMetaObject, as reported by its abstract MetaObjectType property.
	/// </summary>
	public enum ProtoMetaObjecType
	{
		None,
		Message,
		Enum,
		CustomInspector,
	}
}
