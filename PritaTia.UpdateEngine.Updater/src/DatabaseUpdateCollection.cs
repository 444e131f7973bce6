/*
 * Writes an ordered list of record actions to a binary stream and reads one back from a named
 * file. On reading, a nested binder checks every type name in the file before it is used. It
 * accepts primitives, strings, arrays of accepted types, the list itself and UpdateAction
 * subclasses, and throws SerializationException for anything else.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace PritaTia.UpdateEngine.Updater
{
	[Serializable]
	public class DatabaseUpdateCollection : List<UpdateAction>
	{
		public void Serialize(Stream stream)
		{
			IFormatter formatter = new BinaryFormatter();
			formatter.Serialize(stream, this);
			// The caller's stream is closed here, so it cannot be written to after this call.
			stream.Close();
		}
		
		public static DatabaseUpdateCollection Deserialize(string fileName)
		{
			IFormatter formatter = new BinaryFormatter();
			formatter.Binder = new UpdateActionBinder();
			Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			DatabaseUpdateCollection databaseUpdate = (DatabaseUpdateCollection)formatter.Deserialize(stream);
			stream.Close();
			return databaseUpdate;
		}

		private sealed class UpdateActionBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Passing false returns null for a type that cannot be found, so an unknown type
				// is rejected just like a disallowed one.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !IsAllowed(type))
					throw new SerializationException("Unexpected type in update file: " + typeName);
				return type;
			}

			private static bool IsAllowed(Type type)
			{
				if (type.IsArray)
					return IsAllowed(type.GetElementType());
				if (type.IsPrimitive || type == typeof(string))
					return true;
				if (type == typeof(List<UpdateAction>) || type == typeof(DatabaseUpdateCollection))
					return true;
				return typeof(UpdateAction).IsAssignableFrom(type);
			}
		}
	}
}
