using System;
using System.Linq;

namespace PriceMatcher.Core
{
	public partial class Project
	{
		/// <summary>
		/// Вид последнего отменяемого действия; None - отменять нечего.
		/// </summary>
		public CancelledActionKind CancelledAction
		{
			get { return _cancelledActionKind; }
		}

		/// <summary>
		/// Отменяет последнее отменяемое действие по его сохраненным данным: переименованной позиции
		/// возвращается старое название, новая связь удаляется, отправленная в ненужные запись
		/// возвращается, удаленные позиции добавляются заново. Возвращает false, если такое действие
		/// (или удаленные позиции с неполными данными) отменить нельзя.
		/// </summary>
		public bool CancelLastAction()
		{
			switch (_cancelledActionKind)
			{
				case CancelledActionKind.CatalogProductRename:
					CatalogProduct renamed = (CatalogProduct)_cancelledActionData;
					SetCatalogProductName(renamed.Id, renamed.Name);
					break;
				case CancelledActionKind.CatalogProductNewLink:
					Link link = GetLink((Guid)_cancelledActionData);
					if (link != null)
						DeleteLink(link);
					break;
				case CancelledActionKind.PriceRecordSendToUnused:
					SetPriceRecordUsed((int)_cancelledActionData, true,
									   GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor),
									   GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor),
									   GetPointOfSale(Guid.Empty));
					break;
				case CancelledActionKind.CatalogProductDelete:
					// The product comes before its variants, so a variant finds its parent again.
					CatalogProduct[] deleted = ((CatalogProduct[])_cancelledActionData).Where(p => GetCatalogProduct(p.Id) == null).ToArray();
					if (deleted.Any(p => string.IsNullOrEmpty(p.Name) || string.IsNullOrEmpty(p.Article) || p.Price < 0 || p.Stock < 0))
						return false;
					foreach (CatalogProduct product in deleted)
						AddCatalogProduct(product, true);
					break;
				default:
					return false;
			}
			_cancelledActionKind = CancelledActionKind.None;
			_cancelledActionData = null;
			return true;
		}
	}
}
