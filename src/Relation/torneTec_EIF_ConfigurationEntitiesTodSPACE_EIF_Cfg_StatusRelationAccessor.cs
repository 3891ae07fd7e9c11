/*
 * Relation accessor from configuration entities to status records, the reverse of the
 * status-to-entities accessor. The constructor fetches the configuration entity relation and the
 * named link relation from the BaseAccess data aspect. The link relation becomes the decorated
 * base. TopNodes reads from the entity relation, Children delegates to the link relation, and
 * CanAdd and CanRemove report Success for any input.
 */
using System.Collections;
using System.Collections.Generic;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Helpers.Misc;
using TorneTec.Hbc.Data.Management;
using TorneTec.Hbc.Data.Management.Classification;
using torneTec.Common.Foundation.BasicDataStructureInterfaces;
using torneTec.Common.Foundation.FundamentalTypes.UniqueId;

namespace torneTec.EIF.Datamanager.Configuration.Relation{
    [RelationAccessorAttribute("torneTec_EIF_ConfigurationEntitiesTodSPACE_EIF_Cfg_Status")]

public class torneTec_EIF_ConfigurationEntitiesTodSPACE_EIF_Cfg_StatusRelationAccessor: TorneTec.Hbc.Data.Helpers.RelationAccessor.DecoratorRelationAccessor
{
	private TorneTec.Hbc.Data.Access dataKernel;
	private TorneTec.Hbc.Data.Access dataManagement;
	
	private TorneTec.Hbc.Data.IRelationAccessor 	relEntities;
	private TorneTec.Hbc.Data.IRelationAccessor 	rel;
	
	private void InitMembers()
	{
					// Top nodes come from the configuration entity list, not from the decorated relation.
					relEntities = (TorneTec.Hbc.Data.IAccessorAccessExtensions.GetRelationAccessor(dataKernel.DataAspect, "torneTec_EIF_ConfigurationEntitiesEntities"));			
					rel = (TorneTec.Hbc.Data.IAccessorAccessExtensions.GetRelationAccessor(dataKernel.DataAspect, "torneTec_EIF_ConfigurationEntitiesTodSPACE_EIF_Cfg_Status"));			


				// Sets rel as the base's decorated relation, so members not overridden here pass
				// through to it.
				base.Decorated 				= rel;
	}

	public torneTec_EIF_ConfigurationEntitiesTodSPACE_EIF_Cfg_StatusRelationAccessor(TorneTec.Hbc.Data.Management.IInitializationInfo initInfo)
	{
		dataKernel = initInfo.BaseAccess;
		dataManagement = initInfo.Access;
		// InitMembers reads dataKernel, so both fields must be assigned before it runs.
		InitMembers();
	}

	/// <summary>
	/// Roots are all configuration entities, the side whose children are status records.
	/// </summary>
	public override IEnumerable<TorneTec.Hbc.Data.IObjectBase> TopNodes 
	{		
		get 
		{
			return (relEntities.TopNodes);
		}		
	}
	
	public override IEnumerable<TorneTec.Hbc.Data.IObjectBase> Children(TorneTec.Hbc.Data.IObjectBase t) 
	{		
		// Children of a configuration entity are exactly what rel reports for it.
		return (rel.Children(t));		
	}	
	
	public override TorneTec.Hbc.Data.IResult CanAdd(IEnumerable<TorneTec.Hbc.Data.IObjectBase> eN)
	{		
		// Returns Success unconditionally, including for an empty or null eN, because eN is never
		// read.
		return (Result.Success);
	}	
		
	public override TorneTec.Hbc.Data.IResult CanRemove(IEnumerable<TorneTec.Hbc.Data.IObjectBase> eN)
	{		
		// Removal is likewise accepted without checking eN.
		return (Result.Success);
	}	
}
}
