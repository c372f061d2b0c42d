namespace SettingsLib {
	using System;
	using System.IO;
	using System.Runtime.Serialization;

	/// <summary>
	/// Lets BinaryFormatter build only the types that settings and project files hold: those of the
	/// program's own assemblies (the DLLs in its folder) and the few framework data and collection
	/// types they use. Any other type is refused.
	/// </summary>
	public class KnownTypeBinder : SerializationBinder {
		private static readonly string[] frameworkTypes = {
			"System.Object", "System.String", "System.Boolean", "System.Int32", "System.DateTime", "System.Guid",
			"System.Collections.ArrayList", "System.Collections.Generic.List`1", "System.Collections.Generic.Dictionary`2",
			"System.Collections.Generic.KeyValuePair`2", "System.Collections.Generic.SortedList`2",
			"System.Collections.Generic.SortedList`2+ValueList", "System.Collections.Generic.GenericComparer`1",
			"System.Collections.Generic.GenericEqualityComparer`1",
			"System.Drawing.Color", "System.Drawing.Point", "System.Drawing.Size" };

		public override Type
		BindToType(string assemblyName, string typeName) {
			Type type = Type.GetType(typeName + ", " + assemblyName);
			if (type == null || !known(type))
				throw new SerializationException(string.Format("Type not allowed in this file: {0}", typeName));
			return type;
		}

		private static bool
		known(Type type) {
			if (type.IsGenericType) {
				foreach (Type argument in type.GetGenericArguments())
					if (!known(argument))
						return false;
				type = type.GetGenericTypeDefinition();
			}
			return Path.GetDirectoryName(type.Assembly.Location) == Path.GetDirectoryName(typeof(KnownTypeBinder).Assembly.Location)
				|| Array.IndexOf(frameworkTypes, type.FullName) >= 0;
		}
	}
}
