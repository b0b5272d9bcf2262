/*
 * Declares a void callback type that receives a product Guid, a CatalogProductVisibleProperties
 * value naming the property, and that property's value as an untyped object, which handlers must
 * cast.
 */
using System;
using PriceMatcher.Core;

namespace PriceMatcher.Controls 
{
	public delegate void ProductVisiblePropertyChangeDelegate(Guid productId, 
	                                                           CatalogProductVisibleProperties property, 
	                                                           object propertyValue);
	
}
