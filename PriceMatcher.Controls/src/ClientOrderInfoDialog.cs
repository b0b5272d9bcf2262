/*
 * Creates a new client order, or edits an existing one, in one of three kinds: by phone (Client),
 * via a site (Intersite) or internal. The constructors store the starting values and the
 * permission flags. The Load event runs Initialize, which fills the site list from the project,
 * picks the kind radio and, when editing, loads the client data and locks fields the user may not
 * change. Checking a kind radio reshapes the form through ProcessKindChange. OK runs
 * ApplyAndClose, which creates or changes the order through the project; on a handled error it
 * sets DialogResult.None so the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.ExternalData;
using PriceMatcher.Core;
using PriceMatcher.Controls.Properties;

namespace PriceMatcher.Controls
{
	public partial class ClientOrderInfoDialog : RestorableForm
	{
		private Project _project;
		private ClientOrder _order;
		/// <summary>
		/// Filled in Initialize, and SiteBox indices are positions in it. It stays null if loading
		/// fails, which leaves the site list empty.
		/// </summary>
		private INamedHierarchy<PointOfSale> _pointsOfSales;
		private Guid _initialPointOfSaleId;
		private string _initialComment;
		private double _initialDelivery;
		private ClientOrderKind _initialKind;
		/// <summary>
		/// True for new orders. For an existing order it is true only while the order is in the
		/// Created state and the current user is an administrator or the order's creator.
		/// </summary>
		private bool _changesAllowed;
		/// <summary>
		/// False when editing, so an existing order's kind can never be switched here.
		/// </summary>
		private bool _kindChangeAllowed;

		/// <summary>
		/// Null in create mode until ApplyAndClose succeeds; in edit mode it is the order passed to
		/// the constructor.
		/// </summary>
		public ClientOrder Order
		{
			get { return _order; }
		}

		/// <summary>
		/// Create mode with no preset comment; the Intersite kind is checked first.
		/// </summary>
		public ClientOrderInfoDialog( Project project )
		{
			_project = project;
			_initialPointOfSaleId = Guid.Empty;
			_initialComment = String.Empty;
			_initialDelivery = 0;
			_initialKind = ClientOrderKind.Intersite;
			_changesAllowed = true;
			_kindChangeAllowed = true;
			_order = null;

			InitializeComponent();
		}

		/// <summary>
		/// Create mode with a preset order comment.
		/// </summary>
		public ClientOrderInfoDialog( Project project, string initialComment )
		{
			_project = project;
			_initialComment = initialComment;
			_initialDelivery = 0;
			_initialPointOfSaleId = Guid.Empty;
			_initialKind = ClientOrderKind.Intersite;
			_changesAllowed = true;
			_kindChangeAllowed = true;
			_order = null;

			InitializeComponent();
		}

		/// <summary>
		/// Edit mode: the starting values come from the existing order, and the kind radios are
		/// disabled.
		/// </summary>
		public ClientOrderInfoDialog( Project project, ClientOrder order )
		{
			_project = project;
			_initialComment = order.Comment;
			_initialDelivery = order.Delivery;
			_initialPointOfSaleId = order.PointOfSaleId;
			_initialKind = order.Kind;

			User user = _project.GetCurrentUser();
			_changesAllowed = ( order.State == ClientOrderStates.Created &&
				( user.Group == UserGroups.Administrator || user.Id == order.CreatorId ) );
			_kindChangeAllowed = false;

			_order = order;

			InitializeComponent();
		}

		/// <summary>
		/// Puts the currency symbol of the selected site into the delivery label. RUR sites get the
		/// ru-RU (LCID 1049) symbol; every other currency, or no selection at all (pos null), gets
		/// the en-US (1033) symbol.
		/// </summary>
		private void ProcessSiteChange()
		{
			int pointOfSalePosition = SiteBox.SelectedIndex;
			PointOfSale pos = ( pointOfSalePosition >= 0 ? _pointsOfSales.GetItemByPosition( pointOfSalePosition ) : null );
			string currencySymbol = ( pos != null && pos.RetailCurrency == Currency.RUR
				? System.Globalization.CultureInfo.GetCultureInfo( 1049 ).NumberFormat.CurrencySymbol
				: System.Globalization.CultureInfo.GetCultureInfo( 1033 ).NumberFormat.CurrencySymbol );
			DeliveryLabel.Text = String.Format( Resources.PM_CONTROLS_CLIENTORDERBOX_DELIVERY, currencySymbol );
		}

		private void Initialize()
		{
			// Clears the shown text so that ApplyAndClose can tell whether no site number was
			// typed, even though Value stays at its minimum of 1.
			SiteNumberBox.ResetText();

			// Получаем список сайтов
			try
			{
				_pointsOfSales = _project.GetAllPointsOfSales( false );
			}
			catch ( WebResponseException exc )
			{
				// The error is only shown. _pointsOfSales stays null, so ApplyAndClose will reject
				// any order that is not internal, because no site can be selected.
				Dialogs.ShowError( this, exc.Message );
			}

			int index = -1;
			for ( int i = 0; _pointsOfSales != null && i < _pointsOfSales.ItemsCount; i++ )
			{
				PointOfSale pos = _pointsOfSales.GetItemByPosition( i );
				// If several sites share the id, the last match is selected. For new orders the id
				// is Guid.Empty, so normally nothing is preselected.
				if ( pos.Id == _initialPointOfSaleId ) index = i;
				SiteBox.Items.Add( pos.ToString() );
			}
			if ( index >= 0 ) SiteBox.SelectedIndex = index;

			CommentBox.Text = _initialComment;
			// Rounded to whole units because the box has no decimals, e.g. 12.5 → 12 (Math.Round
			// rounds halves to even).
			DeliveryBox.Value = Convert.ToInt32( Math.Round( _initialDelivery ) );

			// Настройка типа заказа
			switch ( _initialKind )
			{
			// Checking a radio also fires CheckedChanged on the radio being unchecked. So after
			// this switch, ProcessKindChange is called again with _initialKind to settle the
			// layout.
			case ClientOrderKind.Internal:
				InternalRadio.Checked = true;
				break;

			case ClientOrderKind.Client:
				PhoneRadio.Checked = true;
				break;

			case ClientOrderKind.Intersite:
				SiteRadio.Checked = true;
				break;
			}

			// Выбор типа заказа
			ProcessKindChange( _initialKind );

			// Управление доступом к некоторым полям и кнопкам
			InternalRadio.Enabled = _kindChangeAllowed;
			PhoneRadio.Enabled = _kindChangeAllowed;
			SiteRadio.Enabled = _kindChangeAllowed;

			// Edit mode: fields are filled from the stored order and locked unless
			// _changesAllowed.
			if ( _order != null )
			{
				switch ( _order.Kind )
				{
				// Типа "По телефону"
				case ClientOrderKind.Client:
					// Заполнение полей с информацией о продавце
					Client client = _project.GetClient( _order.ClientId, _project.GetAllPointsOfSales( false ) );
					NameBox.Text  = client.Name;
					CityBox.Text  = client.City;
					AddressBox.Text  = client.Address;
					PhoneBox.Text   = client.Phone;
					// The discount is rounded to a whole percent, the same way as the delivery.
					DiscountBox.Value = Convert.ToInt32( Math.Round( _order.Discount ) );
					ClientCommentBox.Text = client.Comment;

					// Управление доступом к полям
					NameBox.Enabled = _changesAllowed;
					CityBox.Enabled = _changesAllowed;
					City1Radio.Enabled = _changesAllowed;
					City2Radio.Enabled = _changesAllowed;
					AddressBox.Enabled = _changesAllowed;
					PhoneBox.Enabled = _changesAllowed;
					DiscountBox.Enabled = _changesAllowed;
					DiscountBox.ReadOnly = !DiscountBox.Enabled;
					ClientCommentBox.Enabled = _changesAllowed;
					// Phone orders carry no site number, so the box is locked whatever the
					// permissions are.
					SiteNumberBox.ReadOnly = true;
					SiteNumberBox.Enabled = false;
					break;

				// Типа "Через сайт"
				case ClientOrderKind.Intersite:
					// Triggers ProcessCityChange, which writes the first city's name into CityBox.
					// For Client orders neither city radio is checked, so CityBox keeps
					// client.City.
					City1Radio.Checked = true;
					SiteNumberBox.Value = Order.PointOfSaleNumber;

					// Управление доступностью полей
					SiteNumberBox.ReadOnly = !_changesAllowed;
					SiteNumberBox.Enabled = !SiteNumberBox.ReadOnly;
					break;

				// Типа "Внутренний"
				case ClientOrderKind.Internal:
					City1Radio.Checked = true;

					// Управление доступом к полям
					SiteNumberBox.ReadOnly = true;
					SiteNumberBox.Enabled = false;
					break;
				}

				// Управление доступом к полям
				DeliveryBox.ReadOnly = !_changesAllowed;
				DeliveryBox.Enabled = !DeliveryBox.ReadOnly;
				SiteBox.Enabled = _changesAllowed;
				CommentBox.Enabled = _changesAllowed;
			}
			else City1Radio.Checked = true;
		}
		/// <summary>
		/// Shows or hides the site, delivery and client fields for the kind. Height 265 cuts the
		/// form above ClientPanel and matches MinimumSize; 510 matches MaximumSize and shows the
		/// panel.
		/// </summary>
		private void ProcessKindChange( ClientOrderKind kind )
		{
			switch ( kind )
			{
			// Типа "Внутренний"
			case ClientOrderKind.Internal:
				SiteLabel.Visible = false;
				SiteBox.Visible = false;
				DeliveryLabel.Visible = false;
				DeliveryBox.Visible = false;
				SiteNumberBox.Enabled = false;
				SiteNumberBox.ReadOnly = true;
				ClientPanel.Visible = false;
				Height = 265;
				break;

			// Типа "По телефону"
			case ClientOrderKind.Client:
				SiteLabel.Visible = true;
				SiteBox.Visible = true;
				DeliveryLabel.Visible = true;
				DeliveryBox.Visible = true;
				SiteNumberBox.Enabled = false;
				SiteNumberBox.ReadOnly = true;
				Height = 510;
				ClientPanel.Visible = true;
				break;

			// Типа "Через сайт"
			case ClientOrderKind.Intersite:
				SiteLabel.Visible = true;
				SiteBox.Visible = true;
				DeliveryLabel.Visible = true;
				DeliveryBox.Visible = true;
				SiteNumberBox.Enabled = true;
				SiteNumberBox.ReadOnly = false;
				ClientPanel.Visible = false;
				Height = 265;
				break;
			}
		}
		/// <summary>
		/// Runs for both city radios, including the one being unchecked. The text depends only on
		/// City1Radio.Checked, so the last call always gives the right city.
		/// </summary>
		private void ProcessCityChange()
		{
			if ( City1Radio.Checked ) CityBox.Text = Resources.PM_CONTROLS_CLIENTORDERBOX_CITY1;
			else CityBox.Text = Resources.PM_CONTROLS_CLIENTORDERBOX_CITY2;
		}
		private void ApplyAndClose()
		{
			// Every kind except Internal needs a site, since sp.Id is passed on below.
			if ( SiteBox.SelectedIndex < 0 && !InternalRadio.Checked ) // Требуется выбор ТТ
			{
				SiteBox.Focus();
				SiteBox.SelectAll();
				Dialogs.ShowError( this, Resources.PM_CONTROLS_CLIENTORDERBOX_ERROR_SITENOTDEFINED );
				SiteBox.Focus(); SiteBox.SelectAll();
				return;
			}
			string comment = CommentBox.Text;
			double factor = 0;
			// Truncated to a whole number; the box has no decimal places anyway.
			double delivery = (int)DeliveryBox.Value;
			int siteNumber = (int)SiteNumberBox.Value;
			PointOfSale sp = null;
			// Left null for internal orders, where SelectedIndex may be -1.
			if ( !InternalRadio.Checked )
			{
				sp = _pointsOfSales.GetItemByPosition( SiteBox.SelectedIndex );
			}
			if ( _order == null ) // Create mode
			{
				try
				{
					INamedHierarchy<PointOfSale> pointsOfSales = _project.GetAllPointsOfSales( false );
					if ( InternalRadio.Checked ) // Internal order
					{
						_order = _project.CreateClientOrder( -1, comment, pointsOfSales );
					}
					else if ( PhoneRadio.Checked ) // Client order
					{
						// Create client
						Client client = _project.CreateClient(
							-1, String.Empty, String.Empty, (PointOfSale)null, NameBox.Text, CityBox.Text, AddressBox.Text, PhoneBox.FullPhone,
							(int)DiscountBox.Value, ClientCommentBox.Text,
							String.Empty, String.Empty,
							String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty,
							false, false, true, pointsOfSales );

						// Create client order
						_order = _project.CreateClientOrder( sp.Id, comment, 0, 0, factor, delivery,
							client, true, pointsOfSales, -1 );
					}
					else if ( SiteRadio.Checked ) // Intersite order
					{
						// Relies on the ResetText in Initialize: an untouched box has empty text
						// although its Value is 1.
						if ( String.IsNullOrEmpty( SiteNumberBox.Text ) )
						{
							Dialogs.ShowError( this, Resources.PM_CONTROLS_CLIENTORDERBOX_ERROR_SITENUMBER_NOTENTERED );
							SiteNumberBox.Focus();
							// Keeps the dialog open so the user can enter the number.
							DialogResult = DialogResult.None;
							return;
						}
						_order = _project.CreateClientOrder( sp.Id, Constants.NullDate, comment, 0, 0, factor, delivery,
							String.Empty, siteNumber, (Client)null, -1, true, pointsOfSales );
					}
				}
				catch ( PMClientOrderException exc )
				{
					Dialogs.ShowError( this, exc.Message );
					DialogResult = DialogResult.None;
					return;
				}
			}
			else // Edit mode
			{
				try
				{
					INamedHierarchy<PointOfSale> pointsOfSales = _project.GetAllPointsOfSales( false );
					// Uses the stored kind rather than the radios, because the kind cannot change
					// while editing.
					switch ( _order.Kind )
					{
					// Типа "По телефону"
					case ClientOrderKind.Client:
						_project.ChangeClientOrder(
							_order, sp.Id, comment, 0, 0, factor, delivery,
							(int)DiscountBox.Value, NameBox.Text, CityBox.Text, AddressBox.Text, PhoneBox.FullPhone, 0, ClientCommentBox.Text,
							String.Empty, String.Empty, String.Empty, String.Empty,
							String.Empty, String.Empty, String.Empty, String.Empty,
							false,
							String.Empty, String.Empty, false, pointsOfSales );
						break;

					// Типа "Через сайт"
					case ClientOrderKind.Intersite:
						_project.ChangeClientOrder( _order, sp.Id, comment, 0, 0, factor, delivery, (int)DiscountBox.Value, siteNumber, pointsOfSales );
						break;

					// Типа "Внутренний"
					case ClientOrderKind.Internal:
						_project.ChangeClientOrder( _order, comment, pointsOfSales );
						break;
					}
				}
				catch ( PMClientOrderAccessDeniedException exc )
				{
					Dialogs.ShowError( this, exc.Message );
					DialogResult = DialogResult.None;
					return;
				}
			}
			DialogResult = DialogResult.OK;
			Close();
		}
		/// <summary>
		/// Also reached by Esc, because the form's CancelButton is CancelCOIDButton.
		/// </summary>
		private void CancelAndClose()
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#region Event handlers

		private void CancelCOIDButton_Click( object sender, EventArgs e )
		{
			CancelAndClose();
		}

		/// <summary>
		/// Runs after InitializeComponent, so all controls exist. The CheckedChanged and
		/// SelectedIndexChanged handlers fire while Initialize sets values.
		/// </summary>
		private void ClientOrderInfoDialog_Load( object sender, EventArgs e )
		{
			Initialize();
		}

		private void OKButton_Click( object sender, EventArgs e )
		{
			ApplyAndClose();
		}

		/// <summary>
		/// Fires both on checking and on unchecking, so it may briefly apply the layout of a kind
		/// that is being left; the last event to fire decides the final layout.
		/// </summary>
		private void PhoneRadio_CheckedChanged( object sender, EventArgs e )
		{
			ProcessKindChange( ClientOrderKind.Client );
		}
		private void SiteRadio_CheckedChanged( object sender, EventArgs e )
		{
			ProcessKindChange( ClientOrderKind.Intersite );
		}
		private void InternalRadio_CheckedChanged( object sender, EventArgs e )
		{
			ProcessKindChange( ClientOrderKind.Internal );
		}

		/// <summary>
		/// Also fires when Initialize preselects the order's site, which sets the currency in the
		/// delivery label for edited orders.
		/// </summary>
		private void SiteBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			ProcessSiteChange();
		}

		private void City1Radio_CheckedChanged( object sender, EventArgs e )
		{
			ProcessCityChange();
		}
		private void City2Radio_CheckedChanged( object sender, EventArgs e )
		{
			ProcessCityChange();
		}

		#endregion
	}
}
