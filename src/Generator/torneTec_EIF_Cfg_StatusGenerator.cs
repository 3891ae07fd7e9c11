/*
 * Builds status records with a name and a uint status. The constructor looks up the Name and
 * Status accessors and the underlying generator through the BaseAccess data aspect. Generate1 asks
 * that generator for a blank object and fills both fields, either with defaults or from args.
 * GenerateMultiple1 repeats Generate1 with the same args.
 */
using System.Collections;
using System.Collections.Generic;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Helpers.Misc;
using TorneTec.Hbc.Data.Management;
using TorneTec.Hbc.Data.Management.Classification;
using torneTec.Common.Foundation.BasicDataStructureInterfaces;
using torneTec.Common.Foundation.FundamentalTypes.UniqueId;

namespace torneTec.EIF.Datamanager.Configuration.Generator{
    [GeneratorAttribute("torneTec_EIF_Cfg_Status")]

public class torneTec_EIF_Cfg_StatusGenerator: TorneTec.Hbc.Data.Helpers.Generator.GeneratorBase<TorneTec.Hbc.Data.IObjectBase>
{
	private TorneTec.Hbc.Data.Access dataKernel;
	private TorneTec.Hbc.Data.Access dataManagement;

			private TorneTec.Hbc.Data.IDataAccessor<string> datName;
			private TorneTec.Hbc.Data.IDataAccessor<uint> datStatus;
			
				
	private TorneTec.Hbc.Data.IGenerator<TorneTec.Hbc.Data.IObjectBase> generator;
	
	private void InitAccessors()
	{
					datName = (TorneTec.Hbc.Data.IAccessorAccessExtensions.GetDataAccessor<string>(dataKernel.DataAspect, "Name"));			
					datStatus = (TorneTec.Hbc.Data.IAccessorAccessExtensions.GetDataAccessor<uint>(dataKernel.DataAspect, "Status"));			

			generator = (TorneTec.Hbc.Data.IAccessorAccessExtensions.GetGenerator<TorneTec.Hbc.Data.IObjectBase>(dataKernel.DataAspect, "torneTec_EIF_Cfg_Status"));		
	}

	public torneTec_EIF_Cfg_StatusGenerator(TorneTec.Hbc.Data.Management.IInitializationInfo initInfo)
	{
		dataKernel = initInfo.BaseAccess;
		dataManagement = initInfo.Access;
		// Runs last because it depends on dataKernel already being set.
		InitAccessors();
	}
	public TorneTec.Hbc.Data.IObjectBase Generate1(IList args)
	{
		TorneTec.Hbc.Data.IObjectBase o = generator.Generate();
		// An empty list gives the defaults "Configuration" and 0. Otherwise args[0] must be a
		// string and args[1] a boxed uint; a boxed int 5 fails the unboxing cast, and a
		// one-element list fails on args[1].
		if(args.Count == 0)
		{
			datName.SetValue(o, "Configuration");
			datStatus.SetValue(o, 0);
		}
		else
		{
			datName.SetValue(o, (string)args[0]);
			datStatus.SetValue(o, (uint)args[1]);
		}
		return o;
	}

	public override IEnumerable<TorneTec.Hbc.Data.IObjectBase> GenerateMultiple1(int n, IList args) 
	{
		List<TorneTec.Hbc.Data.IObjectBase> retList = new List<TorneTec.Hbc.Data.IObjectBase>();
		// If n is zero or negative the list stays empty. For example, n = 3 yields three distinct
		// objects that carry identical field values.
		for(int i=0;i< n;++i)
		{
			retList.Add(Generate1(args));
		}
		return retList;
	}

	public override string ToString()
	{
		// Matches the name given in GeneratorAttribute and the generator looked up in
		// InitAccessors.
		return "torneTec_EIF_Cfg_Status";
	}
}
}
