/*
 * Exposes a status record's uint Status value through a read-only decorated accessor. The
 * constructor stores both access objects and then looks up the underlying "Status" accessor from
 * the BaseAccess data aspect. Each Status call wraps that one shared accessor in a fresh decorator
 * whose settable function is ReadOnly.
 */
using System.Collections;
using System.Collections.Generic;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Helpers.Misc;
using TorneTec.Hbc.Data.Management;
using TorneTec.Hbc.Data.Helpers.DataAccessor;
using TorneTec.Hbc.Data.Management.Classification;

namespace torneTec.EIF.Datamanager.Configuration.Entities{
    [PropertySetAttribute("torneTec_EIF_Cfg_Status")]

public class torneTec_EIF_Cfg_Status
{
	private TorneTec.Hbc.Data.Access dataKernel;
	private TorneTec.Hbc.Data.Access dataManagement;

			
			private TorneTec.Hbc.Data.IDataAccessor<uint> datStatus;
			private void InitAccessors()
	{
					datStatus = (TorneTec.Hbc.Data.IAccessorAccessExtensions.GetDataAccessor<uint>(dataKernel.DataAspect, "Status"));			

			}

	public torneTec_EIF_Cfg_Status(TorneTec.Hbc.Data.Management.IInitializationInfo initInfo)
	{
		dataKernel = initInfo.BaseAccess;
		dataManagement = initInfo.Access;
		// Must run after dataKernel is assigned, because InitAccessors reads
		// dataKernel.DataAspect.
		InitAccessors();
	}
	[DataAccessorProviderAttribute]
	public TorneTec.Hbc.Data.IDataAccessor<uint> Status(IList args) 
	{
		// The args list is ignored, and each call returns a new wrapper around the same datStatus
		// instance.
		return new SimpleDecoratorDataAccessor<uint>(datStatus) 
		{
			SettableFunction 		= TorneTec.Hbc.Data.Helpers.Function.SettableFunctions.ReadOnly,
		};
	}
}
}
