using System;

namespace PriceMatcher.Controls 
{
	[FlagsAttribute()]
	public enum PriceRecordsDisplayedContents
	{
		None = 0,
		Distributor = 1, 
		PriceSheet = 2,
		Name = 4,
		Quantity = 8,
		PriceDollars = 16,
		PriceRubles = 32,
		PriceRetail = 64,
		PriceDifference = 128,
		
		/// <summary>
		/// Combined value 4|8|16|32 = 60, the core name, quantity and price columns.
		/// </summary>
		NameQuantityAndPrice = Name | Quantity | PriceDollars | PriceRubles,
		
		/// <summary>
		/// Every flag except PriceDifference, so its value is 127.
		/// </summary>
		FullWithoutDifference = Distributor | PriceSheet | NameQuantityAndPrice | PriceRetail,
		
		/// <summary>
		/// All eight flags set, value 255.
		/// </summary>
		Full = Distributor | PriceSheet | Name | Quantity | PriceDollars | PriceRubles | PriceRetail | PriceDifference,

		/// <summary>
		/// Every column the list can show; the same as Full.
		/// </summary>
		All = Full,

		/// <summary>
		/// Flags the program clears from All; the list has no columns for them.
		/// </summary>
		ProductPrice = 256,
		Encoding = 512,
		Containers = 1024,
	}

}
