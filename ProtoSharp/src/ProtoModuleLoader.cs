/*
 * Finds and initializes serializer modules, then optionally registers the custom inspectors of
 * their assemblies. InitializeSerializers scans every assembly in the current app domain. Load
 * handles one named type from an assembly file. Both paths share _loadedAssemblies, so an assembly
 * is handled at most once across all calls. _selfRegistered makes sure this library's own
 * inspectors are registered once, before or alongside the first external registration.
 */
using ProtoSharp.Inspection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ProtoSharp
{
	/// <summary>
	/// Provides the code to load serializer module.
	/// </summary>
	public class ProtoModuleLoader
	{
		private static Assembly ProtoSharpAssembly = Assembly.GetAssembly(typeof(ProtoReader));
		/// <summary>
		/// GetInterface matches on this simple name alone, so any interface with the same name in
		/// another namespace also qualifies.
		/// </summary>
		private static string SerializerModuleTypeName = typeof(IProtoSerializerModule).Name;

		/// <summary>
		/// An assembly is added before its modules are created, so if one of them throws, a later
		/// call will still skip that assembly.
		/// </summary>
		private static HashSet<Assembly> _loadedAssemblies = new HashSet<Assembly>();
		private static bool _selfRegistered = false;

		public static void InitializeSerializers(bool registerCustomInspectors = true)
		{
			var assemblies = GetAssemblies();

			foreach (var assembly in assemblies.Where(assembly => !_loadedAssemblies.Contains(assembly)))
			{
				_loadedAssemblies.Add(assembly);

				// Every matching type must have a public parameterless constructor; if it does
				// not, or if it is abstract, the loop stops with an ArgumentException.
				foreach (var type in assembly.GetTypes().Where(type => type.GetInterface(SerializerModuleTypeName) != null))
				{
					IProtoSerializerModule module = null;
					try
					{
						module = Activator.CreateInstance(type) as IProtoSerializerModule;
					}
					catch (Exception ex)
					{
						throw new ArgumentException("Cannot instantiate the serializer module object: " + type.FullName, ex);
					}

					module.Initialize();
				}

				if (registerCustomInspectors)
				{
					ProtoInspector.RegisterCustomInspectors(assembly);
				}
			}

			// The app domain scan covers this library's own assembly whenever it is new to
			// _loadedAssemblies, so a later RegisterCustomInspectors call does not add it a second
			// time.
			if (registerCustomInspectors)
			{
				_selfRegistered = true;
			}
		}

		private static Assembly[] GetAssemblies()
		{
			return AppDomain.CurrentDomain.GetAssemblies();
		}

		/// <summary>
		/// Loads the specify serializer module.
		/// </summary>
		/// <param name="assemblyFileName">The assembly file name.</param>
		/// <param name="moduleTypeName">Name of the serializer module type.</param>
		/// <param name="registerCustomInspectors">True indicates the custom inspectors defined in the serializer module.</param>
		public static void Load(string assemblyFileName, string moduleTypeName, bool registerCustomInspectors = true)
		{
			if (StringHelper.IsNullOrWhiteSpace(assemblyFileName))
			{
				throw new ArgumentNullException("assemblyFileName");
			}

			if (StringHelper.IsNullOrWhiteSpace(moduleTypeName))
			{
				throw new ArgumentNullException("moduleTypeName");
			}

			var file = new FileInfo(assemblyFileName);
			if (!file.Exists)
			{
				throw new ArgumentException("The assembly doesn't exist.", "assemblyFileName");
			}

			Assembly assembly = null;
			try
			{
				assembly = Assembly.LoadFile(file.FullName);
			}
			catch (Exception ex)
			{
				throw new ArgumentException("Fail to load the assembly.", "assemblyFileName", ex);
			}

			// A repeated Load of an assembly that is already recorded returns at once, without
			// checking moduleTypeName or registering inspectors.
			if (_loadedAssemblies.Contains(assembly))
			{
				return;
			}

			_loadedAssemblies.Add(assembly);

			var type = assembly.GetType(moduleTypeName);
			if (type == null)
			{
				throw new ArgumentException("The serializer module type name is incorrect.", "moduleTypeName");
			}

			IProtoSerializerModule module = null;
			try
			{
				module = Activator.CreateInstance(type) as IProtoSerializerModule;
			}
			catch (Exception ex)
			{
				throw new ArgumentException("Cannot instantiate the serializer module object.", "moduleTypeName", ex);
			}

			if (module == null)
			{
				throw new ArgumentException("The serializer module must implement the interface IProtoSerializerModule.", "moduleTypeName");
			}

			module.Initialize();

			if (registerCustomInspectors)
			{
				RegisterCustomInspectors(assembly);
			}
		}

		/// <summary>
		/// Registers the custom inspectors in the specify assembly.
		/// </summary>
		/// <param name="assembly">The assembly.</param>
		public static void RegisterCustomInspectors(Assembly assembly)
		{
			if (assembly == null)
			{
				throw new ArgumentNullException("assembly");
			}

			ProtoInspector.RegisterCustomInspectors(assembly);

			// The first call here also registers this library's own inspectors, unless that
			// assembly was the one just registered.
			if (!_selfRegistered)
			{
				if (assembly != ProtoSharpAssembly)
				{
					ProtoInspector.RegisterCustomInspectors(ProtoSharpAssembly);
				}

				_selfRegistered = true;
			}
		}
	}
}
