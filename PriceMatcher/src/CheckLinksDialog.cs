namespace PriceMatcher
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;

	using FENVINEX.Basement;
	using FENVINEX.Components;
	using FENVINEX.ExternalData;

	using PriceMatcher.Controls;
	using PriceMatcher.Core;
	using PriceMatcher.Properties;

	/// <summary>
	/// Диалог проверки связей позиций каталога с позициями прайс-листов.
	/// </summary>
	public partial class CheckLinksDialog : RestorableForm
	{
		#region Поля

		/// <summary>
		/// Связываемый проект.
		/// </summary>
		private Project _project;

		/// <summary>
		/// Изначальный бренд.
		/// </summary>
		private Brend _initialBrend;

		/// <summary>
		/// Изменения производятся программой.
		/// </summary>
		private bool _programChange;

		/// <summary>
		/// Упорядоченный по алфавиту список всех брендов.
		/// </summary>
		private INamedHierarchy<Brend> _brends;

		/// <summary>
		/// Отобранный список позиций каталога.
		/// </summary>
		private INamedHierarchy<CatalogProduct> _products;

		/// <summary>
		/// Пункт "Удалить связи" контекстного меню списка записей прайс-листов.
		/// </summary>
		private ToolStripMenuItem _deleteLinksItem;

		#endregion Поля

		#region Конструктор и обработчики событий

		/// <summary>
		/// Требует проект и бренд по умолчанию.
		/// </summary>
		/// <param name="project">Проект.</param>
		/// <param name="initialBrend">Бренд по умолчанию.</param>
		public CheckLinksDialog(Project project, Brend initialBrend)
		{
			// The designer sets the deviation box to 25, which raises ValueChanged. While this
			// flag is set, that event is ignored, so the default never overwrites the project's
			// stored value. Initialize clears the flag after loading the real value.
			_programChange = true;

			_project = project;
			_initialBrend = initialBrend;

			InitializeComponent();
		}

		/// <summary>
		/// Загрузка диалога.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Данные события.</param>
		private void ProposeLinksDialog_Load(object sender, EventArgs e)
		{
			Initialize();
		}

		/// <summary>
		/// Нажатие на кнопку "Проверить связи автоматически".
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Данные события.</param>
		private void AnalyzeButton_Click(object sender, EventArgs e)
		{
			Analyze();
		}

		/// <summary>
		/// Нажатие на кнопку "Закрыть".
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Данные события.</param>
		private void OKButton_Click(object sender, EventArgs e)
		{
			CloseDialog();
		}

		/// <summary>
		/// Изменение выбора в списке позиций каталога.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Данные события.</param>
		private void ResultsBox_SelectionChanged(object sender, EventArgs e)
		{
			RebuildLinksInfo();
		}

		/// <summary>
		/// Изменение выбора в списке связанных записей прайс-листа.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Данные события.</param>
		private void LinkedRecordsBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshLinksInfoAbilities();
		}

		/// <summary>
		/// Изменение максимального отклонения.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Данные события.</param>
		private void MaxAvgDifBox_ValueChanged(object sender, EventArgs e)
		{
			ProcessMaxAvgDifChange();
		}

		/// <summary>
		/// Выбран пункт "Удалить связи" в контекстном меню списка записей прайс-листов.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Данные события.</param>
		private void _deleteLinksItem_Click(object sender, EventArgs e)
		{
			DeleteLinks();
		}

		#endregion Конструктор и обработчики событий

		#region Работа

		/// <summary>
		/// Инициализация элементов управления при загрузке диалога.
		/// </summary>
		private void Initialize()
		{
			// Отображение значения из словаря свойств проекта
			MaxAvgDifBox.Value = _project.MaxPricesAvgDifference;

			// Дальнейшие изменения производятся пользователем
			_programChange = false;

			// Подготовка списка позиций каталога
			ResultsBox.Initialize(_project, false, false, false, false, false, false);

			// Подготовка списка связанных записей прайс-листов
			LinkedRecordsBox.Initialize(_project, PriceRecordsDisplayedContents.All & ~(PriceRecordsDisplayedContents.ProductPrice | PriceRecordsDisplayedContents.Encoding | PriceRecordsDisplayedContents.Containers));

			// Добавление в контекстное меню списка связанных записей прайс-листа функций работы со связями
			LinkedRecordsBox.ContextMenuStrip.Items.Add(new ToolStripSeparator());
			_deleteLinksItem = LinkedRecordsBox.ContextMenuStrip.Items.Add(Resources.PM_LINKS_DELETE) as ToolStripMenuItem;
			_deleteLinksItem.ShortcutKeys = Keys.Delete;
			// Enabled only while linked records are selected; see RefreshLinksInfoAbilities.
			_deleteLinksItem.Enabled = false;

			// Требуем обработки пунктов контекстного меню
			_deleteLinksItem.Click += _deleteLinksItem_Click;

			// Заполнение списка брендов
			ComboBox.ObjectCollection items = BrendsBox.Items;
			items.Clear();

			// Первый пункт - все бренды
			items.Add(Resources.PM_CATALOG_ALLBRENDS);

			// Загоняем бренды в массив и сортируем их
			_brends = _project.GetAllBrends();
			// The sort must run before the combo is filled, because positions in _brends are later
			// read back from combo indexes.
			_brends.QuickSort(CultureInfo.CurrentUICulture, CompareOptions.StringSort, false);

			// Загоняем в список
			int count = _brends.ItemsCount;
			// Stays 0 (all brands) when no initial brand is given or no brand has its name.
			int toSelect = 0;
			for (int i = 0; i < count; i++)
			{
				Brend brend = _brends.GetItemByPosition(i);
				items.Add(brend.Name);
				
				// Если выбранный для изучения бренд - данный, то устанавливаем его по умолчанию
				if (_initialBrend != null && brend.Name == _initialBrend.Name)
					toSelect = i + 1; // Так как первый пункт - все бренды
			}

			// Устанавливаем выбранный по умолчанию
			BrendsBox.SelectedIndex = toSelect;
		}

		/// <summary>
		/// Перестроение информации о выделенных позициях списков.
		/// </summary>
		private void RebuildLinksInfo()
		{
			// Before the first analysis _products is null, and the grid can raise SelectionChanged
			// while it is still empty.
			if (_products == null || _products.ItemsCount == 0)
				return;

			// The grid row index is used as the position in _products. This requires the rows to
			// stay in the order SetCatalogProducts returned. MultiSelect is off, so only the first
			// selected row matters.
			CatalogProduct product = ResultsBox.SelectedRows.Count == 0 ? null : _products.GetItemByPosition(ResultsBox.SelectedRows[0].Index);
			bool noParent = string.IsNullOrEmpty(product == null ? string.Empty : product.ParentArticle);

			// Если ничего не выделено или у позиции нет родителя - ничего не отображаем
			if (product == null || noParent)
			{
				InvisiblePanel.Visible = false;
			}
			else
			{
				InvisiblePanel.Visible = true;
				LinkedRecordsBox.Items.Clear();

				// Получаем записи из поставщиков, связанные с выбранной позицией каталога
				INamedHierarchy<PriceRecord> priceRecordToShow;
				PointOfSale pointOfSale = _project.GetPointOfSale(Guid.Empty);
				PricesStatistics opinion = _project.CalculateDealersStatistics(product.Id, _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.Automatic), out priceRecordToShow, pointOfSale);

				// Загоняем их в список
				INamedHierarchy<Price> gotIdentities = new NamedHierarchy<Price>();
				LinkedRecordsBox.SetRecords(priceRecordToShow, ref gotIdentities);

				// Загоняем их в график
				RefreshGraph();

				// Обновляем возможности
				RefreshLinksInfoAbilities();
			}
		}

		/// <summary>
		/// Перестроение графика.
		/// </summary>
		private void RefreshGraph()
		{
			// The chart is built from the rows currently in LinkedRecordsBox, so it must run after
			// SetRecords has filled them.
			LinkedRecordsGraph.Build(LinkedRecordsBox, 9, false, _project.MaxPricesAvgDifference);
		}

		/// <summary>
		/// Обработка изменения максимального отклонения.
		/// </summary>
		private void ProcessMaxAvgDifChange()
		{
			if (_programChange)
				return;

			// The box shows no decimal places, so the cast drops nothing.
			_project.SetMaxPricesAvgDifference((int)MaxAvgDifBox.Value);
			RefreshGraph();
		}
		
		/// <summary>
		/// Закрытие диалога.
		/// </summary>
		private void CloseDialog()
		{
			// The button's own DialogResult is Cancel, which Esc returns through CancelButton. A
			// click replaces it with OK.
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}
		
		/// <summary>
		/// Запуск проверки связей.
		/// </summary>
		private void Analyze()
		{
			Cursor = Cursors.WaitCursor;
			AnalyzeButton.Enabled = false;

			try
			{
				// Only web errors are reported here. The outer finally still restores the button,
				// the cursor and the count label for any exception.
				try
				{
					bool inAll = BrendsBox.SelectedIndex == 0;
					// Combo item 0 is "all brands", so combo index k maps to position k - 1 in
					// _brends. This holds only while the combo is filled from the sorted _brends
					// in the same order.
					Brend brend = inAll ? null : _brends.GetItemByPosition(BrendsBox.SelectedIndex - 1);
					List<CatalogProduct> foundProducts = _project.CheckLinks(brend == null ? Guid.Empty : brend.Id);

					// Загоняем категории и бренды в словари для связи идентификаторов и названий
					Dictionary<Guid, string> categories = new Dictionary<Guid, string>();
					foreach (Category category in _project.WalkAllCategories())
						categories.Add(category.Id, category.Name);
					Dictionary<Guid, string> brends = new Dictionary<Guid, string>();
					if (inAll)
					{
						foreach (Brend t in _project.WalkAllBrends())
							brends.Add(t.Id, t.Name);
					}
					else
						brends.Add(brend.Id, brend.Name);

					// Обходим позиции, аккумулируя их в список
					List<string> articles = new List<string>();
					// Each child is listed, followed by its parent the first time that parent
					// article appears. For example, children A1, A2 and B1 with parents A and B
					// give A1, A, A2, B1, B. Items without a parent article are dropped.
					List<CatalogProduct> filtered = new List<CatalogProduct>();
					foreach (CatalogProduct product in foundProducts)
					{
						// Пропускаем позиции без родителя
						if (string.IsNullOrEmpty(product.ParentArticle))
							continue;

						// Добавляем в итоговый список, который будет отображен
						filtered.Add(product);

						// При необходимости ищем родительский артикул и добавляем в список
						if (!articles.Contains(product.ParentArticle))
						{
							articles.Add(product.ParentArticle);
							filtered.Add(_project.GetCatalogProduct(product.ParentArticle));
						}
					}

					// Заполняем список
					_products = ResultsBox.SetCatalogProducts(filtered, brends, categories);
				}
				catch (WebResponseException ex)
				{
					Dialogs.ShowError(this, ex.Message);
				}
			}
			finally
			{
				AnalyzeButton.Enabled = true;
				Cursor = Cursors.Default;

				// The count includes the parent rows added alongside their children.
				ProductsCountLabel.Text = string.Format(Resources.PM_CHECKLINKS_PRODUCTS_COUNT, ResultsBox.Rows.Count);
			}

			// These are reached when analysis succeeds or a web error was shown. Any other
			// exception skips them.
			ResultsBox.Visible = true;
			LinkedRecordsBox.Visible = true;
			LinkedRecordsGraph.Visible = true;
		}
		
		/// <summary>
		/// Обновление возможности для элементов управления информации о связях.
		/// </summary>
		private void RefreshLinksInfoAbilities()
		{
			bool anythingSelected = LinkedRecordsBox.SelectedItems.Count > 0;

			_deleteLinksItem.Enabled = anythingSelected;
		}

		/// <summary>
		/// Удаление из проекта связанных записей.
		/// </summary>
		private void DeleteLinks()
		{
			// Both index sets are fetched once and reused for every deleted link.
			Dictionary<int, bool> fixedDealersIndexes = _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.Manual);
			Dictionary<int, bool> antiDealersIndexes = _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.Anti);
			CatalogProduct product = _products.GetItemByPosition(ResultsBox.SelectedRows[0].Index);

			foreach (ListViewItem item in LinkedRecordsBox.SelectedItems)
			{
				Link link = item.Tag as Link;

				try
				{
					// A failed deletion is reported and the loop goes on with the remaining
					// selected links.
					_project.DeleteLink(product.Id, link.PriceRecordIndex, fixedDealersIndexes, antiDealersIndexes);
				}
				catch (WebResponseException ex)
				{
					Dialogs.ShowError(this, ex.Message);
				}
			}

			// Reloads the linked records so that deleted ones disappear from the list and the
			// chart.
			RebuildLinksInfo();
		}
		#endregion Работа
	}
}
