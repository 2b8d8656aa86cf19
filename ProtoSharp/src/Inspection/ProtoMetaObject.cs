/*
 * Base for meta objects: Name and MetaId can be read by anyone but set only inside this assembly,
 * and each subclass states its kind through MetaObjectType.
 */
using System;

namespace ProtoSharp.Inspection
{
	public abstract class ProtoMetaObject
	{
		String _name;
		Guid _metaId;


		public abstract ProtoMetaObjecType MetaObjectType { get; }


		public String Name
		{
			get { return _name; }
			internal set { _name = value; }
		}

		public Guid MetaId
		{
			get { return _metaId; }
			internal set { _metaId = value; }
		}
	}
}
