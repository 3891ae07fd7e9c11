// Stand-in for the host data framework, not the framework itself: a plain in-memory version of the
// members that src/ and the example call, each layer a dictionary of named members.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TorneTec.Hbc.Data.Helpers.Misc;

namespace TorneTec.Hbc.Data
{
	public interface IObjectBase
	{
	}

	public class ObjectBase : IObjectBase
	{
	}

	public interface IResult
	{
		bool IsSuccess { get; }
	}

	public interface IDataAccessor<T>
	{
		T GetValue(IObjectBase o);
		IResult SetValue(IObjectBase o, T value);
	}

	public interface IGenerator<T>
	{
		T Generate();
	}

	public interface IRelationAccessor
	{
		IEnumerable<IObjectBase> TopNodes { get; }
		IEnumerable<IObjectBase> Children(IObjectBase t);
		IResult CanAdd(IEnumerable<IObjectBase> eN);
		IResult CanRemove(IEnumerable<IObjectBase> eN);
	}

	public class Access
	{
		public Dictionary<string, object> DataAspect = new Dictionary<string, object>();
	}

	public static class IAccessorAccessExtensions
	{
		public static IDataAccessor<T> GetDataAccessor<T>(this Dictionary<string, object> aspect, string name)
		{
			return (IDataAccessor<T>)aspect[name];
		}

		public static IGenerator<T> GetGenerator<T>(this Dictionary<string, object> aspect, string name)
		{
			return (IGenerator<T>)aspect[name];
		}

		public static IRelationAccessor GetRelationAccessor(this Dictionary<string, object> aspect, string name)
		{
			return (IRelationAccessor)aspect[name];
		}
	}

	// The kernel's own members: the bottom layer that the plug-ins of src/ read and decorate.
	public class KernelDataAccessor<T> : IDataAccessor<T>
	{
		private Dictionary<IObjectBase, T> values = new Dictionary<IObjectBase, T>();

		public T GetValue(IObjectBase o)
		{
			return values.GetValueOrDefault(o);
		}

		public IResult SetValue(IObjectBase o, T value)
		{
			values[o] = value;
			return Result.Success;
		}
	}

	public class KernelGenerator : IGenerator<IObjectBase>
	{
		private KernelRelationAccessor entities;

		public KernelGenerator(KernelRelationAccessor entities)
		{
			this.entities = entities;
		}

		public IObjectBase Generate()
		{
			IObjectBase o = new ObjectBase();
			entities.Link(o);
			return o;
		}
	}

	// Links are set by the host through Link, so CanAdd and CanRemove refuse.
	public class KernelRelationAccessor : IRelationAccessor
	{
		private Dictionary<IObjectBase, List<IObjectBase>> links = new Dictionary<IObjectBase, List<IObjectBase>>();

		public void Link(IObjectBase parent, params IObjectBase[] children)
		{
			if(!links.ContainsKey(parent))
			{
				links[parent] = new List<IObjectBase>();
			}
			links[parent].AddRange(children);
		}

		public IEnumerable<IObjectBase> TopNodes
		{
			get
			{
				return links.Keys;
			}
		}

		public IEnumerable<IObjectBase> Children(IObjectBase t)
		{
			return links.GetValueOrDefault(t) ?? Enumerable.Empty<IObjectBase>();
		}

		public IResult CanAdd(IEnumerable<IObjectBase> eN)
		{
			return Result.Failure;
		}

		public IResult CanRemove(IEnumerable<IObjectBase> eN)
		{
			return Result.Failure;
		}
	}
}

namespace TorneTec.Hbc.Data.Helpers.Misc
{
	public class Result : IResult
	{
		public static readonly Result Success = new Result(true);
		public static readonly Result Failure = new Result(false);

		private Result(bool isSuccess)
		{
			IsSuccess = isSuccess;
		}

		public bool IsSuccess { get; }
	}
}

namespace TorneTec.Hbc.Data.Helpers.Function
{
	public static class SettableFunctions
	{
		public static readonly Func<IObjectBase, bool> ReadOnly = o => false;
	}
}

namespace TorneTec.Hbc.Data.Helpers.DataAccessor
{
	public class SimpleDecoratorDataAccessor<T> : IDataAccessor<T>
	{
		private IDataAccessor<T> inner;

		public SimpleDecoratorDataAccessor(IDataAccessor<T> inner)
		{
			this.inner = inner;
		}

		public Func<IObjectBase, bool> SettableFunction { get; set; } = o => true;

		public T GetValue(IObjectBase o)
		{
			return inner.GetValue(o);
		}

		public IResult SetValue(IObjectBase o, T value)
		{
			return SettableFunction(o) ? inner.SetValue(o, value) : Result.Failure;
		}
	}
}

namespace TorneTec.Hbc.Data.Helpers.Generator
{
	public abstract class GeneratorBase<T>
	{
		public abstract IEnumerable<T> GenerateMultiple1(int n, IList args);
	}
}

namespace TorneTec.Hbc.Data.Helpers.RelationAccessor
{
	public class DecoratorRelationAccessor : IRelationAccessor
	{
		public IRelationAccessor Decorated { get; set; }

		public virtual IEnumerable<IObjectBase> TopNodes
		{
			get
			{
				return Decorated.TopNodes;
			}
		}

		public virtual IEnumerable<IObjectBase> Children(IObjectBase t)
		{
			return Decorated.Children(t);
		}

		public virtual IResult CanAdd(IEnumerable<IObjectBase> eN)
		{
			return Decorated.CanAdd(eN);
		}

		public virtual IResult CanRemove(IEnumerable<IObjectBase> eN)
		{
			return Decorated.CanRemove(eN);
		}
	}
}

// src/ imports these two namespaces and uses nothing from them: each holds a placeholder so that
// the import compiles.
namespace torneTec.Common.Foundation.BasicDataStructureInterfaces
{
	internal interface IPlaceholder
	{
	}
}

namespace torneTec.Common.Foundation.FundamentalTypes.UniqueId
{
	internal interface IPlaceholder
	{
	}
}
