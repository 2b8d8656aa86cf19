/*
 * Sixteen classes implement ProtoSharp.Inspection.IProtoMetaProvider, and each ties one protocol
 * type name to one fixed Guid, offered through a shared Instance. Every class has the same shape:
 * static readonly fields hold the values, and the interface properties just return those fields.
 * As a result, any object of a class reports exactly what its statics hold. In every class
 * MetaData and ReferenceMetaProviders are null, so MetaId is the only non-null value a provider
 * gives. No class holds mutable state or calls another, so no call order is needed.
 */
namespace ProtoSharp.GeneratedCodes
{
    /// <summary>
    /// Provider for the Messages QueryUserSequenceAck Result name. Callers normally use Instance,
    /// but the implicit public constructor still lets new objects be made, and they report the same
    /// values.
    /// </summary>
    public class Cm_Protocol_Messages_QueryUserSequenceAck_Result_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Static initializers run in textual order, so this object is built while MetaId_Static is
        /// still Guid.Empty. That causes no problem, because MetaId reads the static field on every
        /// call instead of copying it at construction.
        /// </summary>
        public static readonly Cm_Protocol_Messages_QueryUserSequenceAck_Result_MetaData Instance = new Cm_Protocol_Messages_QueryUserSequenceAck_Result_MetaData();
        /// <summary>
        /// The literal is parsed once, during type initialization. A malformed string would make
        /// the Guid constructor throw FormatException, which would surface as
        /// TypeInitializationException on the first use of this class.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid(@"449fddda-72cb-348b-af5e-987220444516");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        /// <summary>
        /// readonly keeps this field null for the life of the process, so MetaData returns null on
        /// every call, and any reader has to handle null rather than an empty array.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        /// <summary>
        /// This is null, not an empty array, so code that walks referenced providers from here must
        /// check for null before it iterates.
        /// </summary>
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Messages QueryPlayerSettingsAck Result name. It is laid out like the class
    /// above, and only the class name and Guid differ, so a change to one class's shape has to be
    /// repeated by hand in each of the others.
    /// </summary>
    public class Cm_Protocol_Messages_QueryPlayerSettingsAck_Result_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Messages_QueryPlayerSettingsAck_Result_MetaData Instance = new Cm_Protocol_Messages_QueryPlayerSettingsAck_Result_MetaData();
        /// <summary>
        /// Each class in this file uses a different literal, so comparing MetaId values tells the
        /// sixteen providers apart.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid(@"ac270b8b-e70b-3b38-9b50-e54444eb01f8");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle BuffSlotType name. Since both of its other members are null, MetaId
    /// is the only value that sets this provider apart from the rest.
    /// </summary>
    public class Cm_Protocol_Battle_BuffSlotType_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_BuffSlotType_MetaData Instance = new Cm_Protocol_Battle_BuffSlotType_MetaData();
        /// <summary>
        /// Guid is a value type, so MetaId gives each caller a copy, and nothing a caller does to
        /// that copy can change the value stored here.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid(@"a9ea0862-36b5-3235-b916-1be9490257f5");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle FloatPropertyName name. Each getter returns a static field, so
    /// reading any property neither allocates nor computes anything.
    /// </summary>
    public class Cm_Protocol_Battle_FloatPropertyName_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_FloatPropertyName_MetaData Instance = new Cm_Protocol_Battle_FloatPropertyName_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"386cbf11-22b4-3dcb-a978-3d1e4d8d7ea3");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle ChangableFloatProperty ModifierType name. Like its neighbours, the
    /// class name joins each segment of the type path with an underscore.
    /// </summary>
    public class Cm_Protocol_Battle_ChangableFloatProperty_ModifierType_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_ChangableFloatProperty_ModifierType_MetaData Instance = new Cm_Protocol_Battle_ChangableFloatProperty_ModifierType_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"4c076617-51d9-344a-a214-41fbf89f1022");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        /// <summary>
        /// The interface member and ReferenceMetaProviders_Static give back the same reference, so
        /// a caller can use either one and see the same null.
        /// </summary>
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle BooleanPropertyName name. Its static fields are public, so code can
    /// read MetaId_Static directly, without Instance or the interface.
    /// </summary>
    public class Cm_Protocol_Battle_BooleanPropertyName_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_BooleanPropertyName_MetaData Instance = new Cm_Protocol_Battle_BooleanPropertyName_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"176ada67-143e-3bc2-8d97-0f74c939a89d");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle EnumPropertyName name. The interface members have getters only, so
    /// nothing can change its values through IProtoMetaProvider.
    /// </summary>
    public class Cm_Protocol_Battle_EnumPropertyName_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// The runtime runs static field initializers once per type, even when first access happens
        /// on several threads, so Instance is a single object for the life of the process.
        /// </summary>
        public static readonly Cm_Protocol_Battle_EnumPropertyName_MetaData Instance = new Cm_Protocol_Battle_EnumPropertyName_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"960fbbb1-feae-36de-b321-1b0654fabe89");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle DiedEvent DeathReason name, built with the same static-field pattern
    /// as the others.
    /// </summary>
    public class Cm_Protocol_Battle_DiedEvent_DeathReason_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_DiedEvent_DeathReason_MetaData Instance = new Cm_Protocol_Battle_DiedEvent_DeathReason_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"0f9b605a-4cb4-3c8c-af95-35242cf98e0c");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle GameResultType name. Its properties are not virtual, so each one
    /// simply forwards to its static field.
    /// </summary>
    public class Cm_Protocol_Battle_GameResultType_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_GameResultType_MetaData Instance = new Cm_Protocol_Battle_GameResultType_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"4a514f8b-15e0-3980-8a51-03b5c97b6db7");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle TargetType name. Instance is readonly, so the reference can't be
    /// swapped, but because other objects can still be constructed, checking for Instance by
    /// reference doesn't identify this type.
    /// </summary>
    public class Cm_Protocol_Battle_TargetType_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_TargetType_MetaData Instance = new Cm_Protocol_Battle_TargetType_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"b116849f-1a2b-3a65-9f2f-621fe9520968");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle LoginBattleUserAck Result name. Its Guid differs from the one in the
    /// LoginDevBattleUserAck Result class below, even though the names are close.
    /// </summary>
    public class Cm_Protocol_Battle_LoginBattleUserAck_Result_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_LoginBattleUserAck_Result_MetaData Instance = new Cm_Protocol_Battle_LoginBattleUserAck_Result_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"cb89494d-cf02-3c4c-bbd1-4e6148ff4c95");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle LoginDevBattleUserAck Result name. Apart from its name and MetaId,
    /// it reports exactly what the LoginBattleUserAck Result provider above does.
    /// </summary>
    public class Cm_Protocol_Battle_LoginDevBattleUserAck_Result_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_LoginDevBattleUserAck_Result_MetaData Instance = new Cm_Protocol_Battle_LoginDevBattleUserAck_Result_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"3165d43f-303b-34be-aa77-221422c6d656");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle Physics CollisionLayer name. The class name adds one more nested
    /// segment, but the members are the same as in every other class.
    /// </summary>
    public class Cm_Protocol_Battle_Physics_CollisionLayer_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_Physics_CollisionLayer_MetaData Instance = new Cm_Protocol_Battle_Physics_CollisionLayer_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"1e6bbd16-1832-3df5-962b-3307d12ca637");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle PlayerScoreReason name. Its MetaData and ReferenceMetaProviders are
    /// null, as in every other class.
    /// </summary>
    public class Cm_Protocol_Battle_PlayerScoreReason_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_PlayerScoreReason_MetaData Instance = new Cm_Protocol_Battle_PlayerScoreReason_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"eb8bfd10-d83f-37f7-af60-5ad7b837721b");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle ClientReplay BattleMode name. Getting Instance triggers type
    /// initialization, which also parses this class's Guid literal.
    /// </summary>
    public class Cm_Protocol_Battle_ClientReplay_BattleMode_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_ClientReplay_BattleMode_MetaData Instance = new Cm_Protocol_Battle_ClientReplay_BattleMode_MetaData();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"72c39bac-1de5-3280-a737-9f33f9ff134e");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
    /// <summary>
    /// Provider for the Battle Door Direction name. A new provider would follow this same shape: an
    /// Instance, its own distinct Guid literal, and the two null fields.
    /// </summary>
    public class Cm_Protocol_Battle_Door_Direction_MetaData : ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Cm_Protocol_Battle_Door_Direction_MetaData Instance = new Cm_Protocol_Battle_Door_Direction_MetaData();
        /// <summary>
        /// Like every MetaId literal in this file, this one uses the hyphenated 8-4-4-4-12 form
        /// that the string constructor accepts.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid(@"82e15971-0623-3cb7-a6a5-1ebad679153c");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
    }
}
