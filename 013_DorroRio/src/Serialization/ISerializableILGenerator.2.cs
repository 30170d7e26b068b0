using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;


namespace DorroRio.Serialization
{
	/// <summary>
	/// This class extends SerializerILGenerator to support dynamic IL creation for
	/// ISerializable support.
	/// </summary>
	/// <remarks><para>This class extends SerializerILGenerator with bodies specific
	/// to ISerializable.</para></remarks>
	internal sealed class ISerializableILGenerator : SerializerILGenerator
	{
		private static readonly Type[] ISerializableConstructorParameterTypes = new Type[]
			{
				typeof( SerializationInfo ),
				typeof( StreamingContext ),
			};

		private static readonly MethodInfo SerializeISerializable = typeof( BinaryObjectSerializer ).GetMethod( "SerializeISerializable" );
		private static readonly MethodInfo DeserializeSerializationInfo = typeof( BinaryObjectSerializer ).GetMethod( "DeserializeSerializationInfo" );
		private static readonly MethodInfo GetObjectFromDeserializationContext = typeof( ObjectGraphDeserializationContext ).GetMethod( "GetObject" );
		private static readonly MethodInfo GetSerializationInfoObjectType = typeof( SerializationInfo ).GetProperty( "ObjectType" ).GetGetMethod();
		private static readonly MethodInfo GetSerializerFromSerializerProvider = typeof( SerializerProvider ).GetMethod( "GetSerializer" );
		private static readonly MethodInfo GetDeserializeDelegateOnBinaryObjectSerializer = typeof( BinaryObjectSerializer ).GetProperty( "Deserialize", BindingFlags.Instance | BindingFlags.NonPublic ).GetGetMethod( true );
		private static readonly MethodInfo InvokeDeserializeDelegate = typeof( BinaryObjectSerializer.DeserializationDelegate ).GetMethod(
			"Invoke",
			new Type[] { typeof( uint ), typeof( SerializationInfo ), typeof( ObjectGraphDeserializationContext ), typeof( SerializerProvider ) } );


		/// <summary>
		/// Initializes a new instance of the ISerializableILGenerator class.
		/// </summary>
		/// <param name="typeToBuild">
		/// The type that this generator will serialize or
		/// deserialize. This type must be serializable.
		/// </param>
		/// <param name="sil">
		/// The ILGenerator to receive serialization body IL.
		/// </param>
		/// <param name="dil">
		/// The ILGenerator to receive deserialization body IL.
		/// </param>
		public ISerializableILGenerator( Type typeToBuild, ILGenerator sil, ILGenerator dil )
			: base( typeToBuild, sil, dil )
		{
		}


		/// <summary>
		/// Emits IL before any OnDeserializing methods are called.
		/// </summary>
		/// <remarks><para>This method recurses back to SerializerILGenerator when
		/// it is finished performing its work.</para></remarks>
		protected override void EmitBeforeOnDeserializing()
		{
			// Shared by the flag check and the type check: both skip reading a SerializationInfo
			// and go straight to creating the value to hydrate.
			Label hasAlreadyBeenHydrated = _dil.DefineLabel();

			// switch to SerializationInfo if we're not coming from ISerializable.
			LoadLocal( _dil, IndexOfDeserializeCalledAsISerializableHelperLocal, false );
			// A true flag means the caller already placed a SerializationInfo in argument 2, so it
			// must not be read again from the stream.
			_dil.Emit( OpCodes.Brtrue, hasAlreadyBeenHydrated );
			LoadTypeInstance( _dil, TypeToBuild );
			LoadArgument( _dil, 1 );
			LoadArgument( _dil, 3 ); // ObjectGraphDeserializationContext
			LoadArgument( _dil, 4 ); // SerializerProvider
			_dil.Emit( OpCodes.Call, DeserializeSerializationInfo );
			// The read SerializationInfo replaces argument 2 so the later type check and
			// constructor call see it.
			_dil.Emit( OpCodes.Starg_S, (byte)2 );

			// if the SerializationInfo was null, then we need to check for an object
			// reference (this might still be a valid result depending on how we were called)
			Label serializationInfoWasNotNull = _dil.DefineLabel();
			// A null SerializationInfo means no new data was stored; the object already registered
			// under the id in argument 1 is returned instead.
			LoadArgument( _dil, 2 );
			_dil.Emit( OpCodes.Ldnull );
			_dil.Emit( OpCodes.Ceq );
			_dil.Emit( OpCodes.Brfalse_S, serializationInfoWasNotNull );
			LoadArgument( _dil, 3 ); // ObjectGraphDeserializationContext
			LoadArgument( _dil, 1 );
			_dil.Emit( OpCodes.Call, GetObjectFromDeserializationContext );
			_dil.Emit( OpCodes.Ret );
			_dil.MarkLabel( serializationInfoWasNotNull );

			// We now find out the SerializationInfo's real type, create an instance of that,
			// and call the right binary object serializer's Deserialize delegate.
			LoadArgument( _dil, 2 );
			// Only an exact type match continues here; any derived type falls through to the
			// subtype path below.
			_dil.Emit( OpCodes.Callvirt, GetSerializationInfoObjectType );
			LoadTypeInstance( _dil, TypeToBuild );
			_dil.Emit( OpCodes.Ceq );
			_dil.Emit( OpCodes.Brtrue_S, hasAlreadyBeenHydrated );
			// We have some different serialized type than what was expected.
			LoadArgument( _dil, 4 );
			LoadArgument( _dil, 2 );
			// Argument 2 is known to be non-null here, so a plain call is used for the same
			// getter.
			_dil.Emit( OpCodes.Call, GetSerializationInfoObjectType );
			_dil.Emit( OpCodes.Call, GetSerializerFromSerializerProvider );
			_dil.Emit( OpCodes.Call, GetDeserializeDelegateOnBinaryObjectSerializer );
			LoadArgument( _dil, 1 );
			LoadArgument( _dil, 2 );
			LoadArgument( _dil, 3 );
			LoadArgument( _dil, 4 );
			_dil.Emit( OpCodes.Callvirt, InvokeDeserializeDelegate );
			_dil.Emit( OpCodes.Ret );

			_dil.MarkLabel( hasAlreadyBeenHydrated );

			// We need an uninitialized value to start off.
			if ( !TypeToBuildIsIObjectReference )
			{
				LoadArgument( _dil, 3 ); // ObjectGraphDeserializationContext
				LoadArgument( _dil, 1 );
				_dil.Emit( OpCodes.Call, GetObjectFromDeserializationContext );
				if ( TypeToBuild.IsValueType == false )
				{
					// Value types are left unconverted; the local holding them is unboxed when
					// loaded for the constructor call.
					_dil.Emit( OpCodes.Castclass, TypeToBuild );
				}
				_dil.Emit( OpCodes.Stloc_S, IndexOfDeserializeValueToHydrateLocal );
			}
			else
			{
				// IObjectReference types get a fresh uninitialized instance rather than the
				// registered object.
				LoadTypeInstance( _dil, TypeToBuild );
				_dil.Emit( OpCodes.Call, GetUninitializedObject );
				if ( TypeToBuild.IsValueType == false )
				{
					_dil.Emit( OpCodes.Castclass, TypeToBuild );
				}
				_dil.Emit( OpCodes.Stloc_S, IndexOfDeserializeValueToHydrateLocal );
			}

			// Provide the base implementation a chance to finish off this job.
			base.EmitBeforeOnDeserializing();
		}


		/// <summary>
		/// Writes an implementation for EmitSerializeAndDeserializeBody
		/// IL to the target ILGenerator.
		/// </summary>
		/// <remarks><para>Generates the body of ISerializable serialization
		/// and deserialization methods.</para></remarks>
		protected override void EmitSerializeAndDeserializeBodies()
		{
			EmitCallsToSerializeISerializable();
			EmitCallsToDeserializeISerializable();
		}


		/// <summary>
		/// Writes an implementation for calling SerializeISerializable
		/// into the serialization IL body.
		/// </summary>
		private void EmitCallsToSerializeISerializable()
		{
			LoadLocal( _sil, IndexOfSerializeValueToSerializeLocal, false );
			// SerializeISerializable takes an object, so value types are boxed first.
			if ( TypeToBuild.IsValueType == true )
			{
				_sil.Emit( OpCodes.Box, TypeToBuild );
			}
			LoadLocal( _sil, IndexOfSerializeStreamingContextLocal, false );
			LoadArgument( _sil, 2 ); // SerializationInfoHelper
			LoadArgument( _sil, 3 ); // ObjectGraphSerializationContext

			_sil.Emit( OpCodes.Call, SerializeISerializable );
		}


		/// <summary>
		/// Writes an implementation for calling the ISerializable
		/// constructor into the deserialization IL body.
		/// </summary>
		private void EmitCallsToDeserializeISerializable()
		{
			// The restoring constructor may be private, so non-public instance constructors are
			// searched as well.
			ConstructorInfo constructor = TypeToBuild.GetConstructor(
				BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, ISerializableConstructorParameterTypes, null );

			// Without a (SerializationInfo, StreamingContext) constructor no restoring call is
			// emitted and the value keeps only what was set up before.
			if ( constructor != null )
			{
				LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();
				LoadArgument( _dil, 2 );
				LoadLocal( _dil, IndexOfDeserializeStreamingContextLocal, false );
				// Call, not Newobj, so the constructor runs on the existing uninitialized or
				// registered value rather than allocating another.
				_dil.Emit( OpCodes.Call, constructor );
			}
		}
	}
}
