/*
 * Checks the loaded plug-ins against the kernel from Program.BuildKernel. xUnit creates a new
 * instance for each test, so every test gets its own kernel and loader from the field initializer
 * and constructor, and generated records and links never carry over between tests. Each test
 * writes kernel values or links directly and then checks what the plug-in members of init.Access
 * report.
 */
using System;
using System.Collections;
using System.Linq;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Helpers.Generator;
using TorneTec.Hbc.Data.Management;
using Xunit;
using torneTec.EIF.Datamanager.Configuration.Example;

namespace torneTec.EIF.Datamanager.Configuration.Tests
{
public class JobTests
{
	private Access kernel = Program.BuildKernel();
	private InitializationInfo init;
	private GeneratorBase<IObjectBase> generator;

	public JobTests()
	{
		init = new InitializationInfo(kernel);
		init.Load(typeof(Entities.torneTec_EIF_Cfg_Status).Assembly);
		generator = (GeneratorBase<IObjectBase>)init.Access.DataAspect["torneTec_EIF_Cfg_Status"];
	}

	[Fact]
	public void StatusReadsTheKernelValueAndRefusesWrites()
	{
		IObjectBase o = new ObjectBase();
		// The value is written through the kernel accessor, and the plug-in accessor must read it
		// back from there.
		kernel.DataAspect.GetDataAccessor<uint>("Status").SetValue(o, 5);
		IDataAccessor<uint> status = init.Access.DataAspect.GetDataAccessor<uint>("Status");
		Assert.Equal(5u, status.GetValue(o));
		Assert.False(status.SetValue(o, 9).IsSuccess);
		Assert.Equal(5u, status.GetValue(o));
	}

	[Fact]
	public void GeneratorFillsNameAndStatusFromArgs()
	{
		IDataAccessor<string> name = kernel.DataAspect.GetDataAccessor<string>("Name");
		IDataAccessor<uint> status = kernel.DataAspect.GetDataAccessor<uint>("Status");
		IObjectBase[] given = generator.GenerateMultiple1(2, new ArrayList { "Active", 1u }).ToArray();
		Assert.Equal(2, given.Length);
		Assert.All(given, o => Assert.Equal(("Active", 1u), (name.GetValue(o), status.GetValue(o))));
		// With an empty argument list the generator falls back to the name "Configuration" and
		// status 0.
		IObjectBase byDefault = Assert.Single(generator.GenerateMultiple1(1, new ArrayList()));
		Assert.Equal(("Configuration", 0u), (name.GetValue(byDefault), status.GetValue(byDefault)));
		Assert.Empty(generator.GenerateMultiple1(0, new ArrayList()));
		// The lambda only calls GenerateMultiple1 and never enumerates the result, so the cast
		// failure must happen in the call itself.
		Assert.Throws<InvalidCastException>(() => generator.GenerateMultiple1(1, new ArrayList { "Active", 1 }));
	}

	[Fact]
	public void StatusToEntitiesStartsFromStatusRecordsAndAllowsChanges()
	{
		IObjectBase[] statuses = generator.GenerateMultiple1(2, new ArrayList()).ToArray();
		IObjectBase entity = new ObjectBase();
		KernelRelationAccessor links = (KernelRelationAccessor)kernel.DataAspect[Program.StatusToEntities];
		links.Link(statuses[0], entity);
		IRelationAccessor relation = init.Access.DataAspect.GetRelationAccessor(Program.StatusToEntities);
		// statuses[1] has no link, yet it is a top node, so the top nodes come from the generated
		// status records, not from the kernel links.
		Assert.Equal(statuses, relation.TopNodes);
		Assert.Equal(new[] { entity }, relation.Children(statuses[0]));
		Assert.Empty(relation.Children(statuses[1]));
		// The kernel relation refuses additions while the plug-in view over it accepts them.
		Assert.False(links.CanAdd(statuses).IsSuccess);
		Assert.True(relation.CanAdd(statuses).IsSuccess);
		Assert.True(relation.CanRemove(statuses).IsSuccess);
	}

	[Fact]
	public void EntitiesToStatusStartsFromConfigurationEntitiesAndFollowsEntityLinks()
	{
		IObjectBase status = Assert.Single(generator.GenerateMultiple1(1, new ArrayList()));
		IObjectBase entity = new ObjectBase();
		((KernelRelationAccessor)kernel.DataAspect[Program.ConfigurationEntities]).Link(entity);
		((KernelRelationAccessor)kernel.DataAspect[Program.EntitiesToStatus]).Link(entity, status);
		IRelationAccessor relation = init.Access.DataAspect.GetRelationAccessor(Program.EntitiesToStatus);
		Assert.Equal(new[] { entity }, relation.TopNodes);
		// Walking the children of every top node must reach exactly the one status record linked
		// to the entity.
		Assert.Equal(new[] { status }, relation.TopNodes.SelectMany(relation.Children));
	}
}
}
