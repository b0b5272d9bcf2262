/*
 * Adds a settable Parent link to the Id and Tag from IUnique.
 */
namespace FENVINEX.Basement
{	
	public interface IUniqueChild:IUnique
	{
		IUnique Parent {get;set;}
	}
}
