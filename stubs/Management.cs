// Stand-in for the host data framework, not the framework itself: the init info and a loader that
// creates the plug-ins of one assembly and registers them by their attributes' names.
using System;
using System.Collections;
using System.Reflection;
using TorneTec.Hbc.Data.Management.Classification;

namespace TorneTec.Hbc.Data.Management
{
	public interface IInitializationInfo
	{
		Access BaseAccess { get; }
		Access Access { get; }
	}

	public class InitializationInfo : IInitializationInfo
	{
		public InitializationInfo(Access baseAccess)
		{
			BaseAccess = baseAccess;
		}

		public Access BaseAccess { get; }
		public Access Access { get; } = new Access();

		public void Load(Assembly assembly)
		{
			foreach(Type t in assembly.GetTypes())
			{
				string name = t.GetCustomAttribute<GeneratorAttribute>()?.Name ?? t.GetCustomAttribute<RelationAccessorAttribute>()?.Name;
				if(name != null)
				{
					Access.DataAspect[name] = Activator.CreateInstance(t, this);
				}
				if(t.GetCustomAttribute<PropertySetAttribute>() != null)
				{
					object set = Activator.CreateInstance(t, this);
					foreach(MethodInfo m in t.GetMethods())
					{
						if(m.GetCustomAttribute<DataAccessorProviderAttribute>() != null)
						{
							Access.DataAspect[m.Name] = m.Invoke(set, new object[] { new ArrayList() });
						}
					}
				}
			}
		}
	}
}

namespace TorneTec.Hbc.Data.Management.Classification
{
	public class GeneratorAttribute : Attribute
	{
		public GeneratorAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	public class RelationAccessorAttribute : Attribute
	{
		public RelationAccessorAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	public class PropertySetAttribute : Attribute
	{
		public PropertySetAttribute(string name)
		{
		}
	}

	public class DataAccessorProviderAttribute : Attribute
	{
	}
}
