/*
 * Runs a console demonstration of the configuration plug-ins on an in-memory kernel. BuildKernel
 * fills the bottom layer of named members. Main hands that kernel to an InitializationInfo, which
 * loads the plug-ins into its own Access. Main then generates the requested status records through
 * the plug-in generator and links each record to a fresh configuration entity in both directions
 * in the kernel relations. Finally it prints what the plug-in layer reports for each record and
 * for both relations.
 */
using System;
using System.Collections;
using System.Linq;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Helpers.Generator;
using TorneTec.Hbc.Data.Management;

namespace torneTec.EIF.Datamanager.Configuration.Example
{
public static class Program
{
	/// <summary>
	/// These are keys shared by both layers: BuildKernel stores kernel relations under them, and
	/// Main and the tests look up the plug-in views of those relations under the same names in
	/// init.Access.
	/// </summary>
	public const string StatusToEntities = "torneTec_EIF_Cfg_StatusTodSPACE_EIF_ConfigurationEntitiesOrig";
	public const string EntitiesToStatus = "torneTec_EIF_ConfigurationEntitiesTodSPACE_EIF_Cfg_Status";
	public const string ConfigurationEntities = "torneTec_EIF_ConfigurationEntitiesEntities";

	// The host's part: the kernel members that the plug-ins of src/ look up by name.
	public static Access BuildKernel()
	{
		Access kernel = new Access();
		KernelRelationAccessor entities = new KernelRelationAccessor();
		kernel.DataAspect["Name"] = new KernelDataAccessor<string>();
		kernel.DataAspect["Status"] = new KernelDataAccessor<uint>();
		kernel.DataAspect["torneTec_EIF_Cfg_StatusEntities"] = entities;
		// The generator shares the relation object stored as the status entities, so each object
		// it creates becomes a top node of that relation.
		kernel.DataAspect["torneTec_EIF_Cfg_Status"] = new KernelGenerator(entities);
		kernel.DataAspect[ConfigurationEntities] = new KernelRelationAccessor();
		kernel.DataAspect[StatusToEntities] = new KernelRelationAccessor();
		kernel.DataAspect[EntitiesToStatus] = new KernelRelationAccessor();
		return kernel;
	}

	public static void Main(string[] args)
	{
		Access kernel = BuildKernel();
		InitializationInfo init = new InitializationInfo(kernel);
		init.Load(typeof(Entities.torneTec_EIF_Cfg_Status).Assembly);
		ArrayList generatorArgs = new ArrayList();
		// Generator arguments are passed only when both a name and a status follow the count, so
		// "3 Active 2" passes ("Active", 2u). With fewer arguments the list stays empty and a lone
		// args[1] is ignored. The status is parsed as uint because the tests show that a boxed int
		// makes the generator throw InvalidCastException.
		if(args.Length > 2)
		{
			generatorArgs.Add(args[1]);
			generatorArgs.Add(uint.Parse(args[2]));
		}
		// The generator is read from the plug-in layer, not the kernel's KernelGenerator stored
		// under the same key.
		GeneratorBase<IObjectBase> generator = (GeneratorBase<IObjectBase>)init.Access.DataAspect["torneTec_EIF_Cfg_Status"];
		IDataAccessor<string> name = kernel.DataAspect.GetDataAccessor<string>("Name");
		IDataAccessor<uint> status = init.Access.DataAspect.GetDataAccessor<uint>("Status");
		IRelationAccessor statusToEntities = init.Access.DataAspect.GetRelationAccessor(StatusToEntities);
		IRelationAccessor entitiesToStatus = init.Access.DataAspect.GetRelationAccessor(EntitiesToStatus);
		// args[0] is the record count and is always read, so running with no arguments fails here.
		foreach(IObjectBase o in generator.GenerateMultiple1(int.Parse(args[0]), generatorArgs))
		{
			IObjectBase entity = new ObjectBase();
			((KernelRelationAccessor)kernel.DataAspect[ConfigurationEntities]).Link(entity);
			((KernelRelationAccessor)kernel.DataAspect[StatusToEntities]).Link(o, entity);
			((KernelRelationAccessor)kernel.DataAspect[EntitiesToStatus]).Link(entity, o);
			// Interpolation runs left to right, so the printed status is the value read before
			// SetValue is tried. The links above are made first, so both counts include this
			// record's entity.
			Console.WriteLine($"{name.GetValue(o)}: status {status.GetValue(o)}, set status: {status.SetValue(o, status.GetValue(o) + 1).IsSuccess}, configuration entities: {statusToEntities.Children(o).Count()}, statuses of its entity: {entitiesToStatus.Children(entity).Count()}");
		}
		// For the plug-in view of each relation, prints its top-node count and whether adding or
		// removing all those nodes would be accepted; the kernel relations underneath refuse both.
		foreach(string relation in new[] { StatusToEntities, EntitiesToStatus })
		{
			IRelationAccessor r = init.Access.DataAspect.GetRelationAccessor(relation);
			Console.WriteLine($"{relation}: {r.TopNodes.Count()} top nodes, CanAdd: {r.CanAdd(r.TopNodes).IsSuccess}, CanRemove: {r.CanRemove(r.TopNodes).IsSuccess}");
		}
	}
}
}
