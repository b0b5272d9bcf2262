using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;
using FENVINEX.Basement;

namespace PriceMatcher.Controls
{
	public partial class PhoneBox : UserControl
	{
		public PhoneBox()
		{
			InitializeComponent();
			// The focus is always in one of the three fields, so their keys (Enter for a search) are
			// raised as PreviewKeyDown of the box itself, where the forms that use it listen.
			foreach (Control box in new Control[] { CountryCodeBox, CityCodeBox, NumberBox })
				box.PreviewKeyDown += (sender, e) => OnPreviewKeyDown(e);
		}

		#region Спрятанные методы

		public bool ReadOnly
		{
			// The setter keeps all three fields on one flag, so reading NumberBox alone is enough.
			get { return NumberBox.ReadOnly; }
			set
			{
				CountryCodeBox.ReadOnly = value;
				CityCodeBox.ReadOnly = value;
				NumberBox.ReadOnly = value;
			}
		}
		
		/// <summary>
		/// Устанавливает телефон.
		/// </summary>
		public override string Text
		{
			get { return FullPhone; }
			set
			{
				string countryCode, cityCode, number;
				StringsProcessing.ProcessPhone(value, out countryCode, out cityCode, out number);
				CountryCodeBox.Text = countryCode;
				CityCodeBox.Text = cityCode;
				NumberBox.Text = number;
			}
		}

		[Browsable(false)]
		public string CountryCode
		{
			get
			{
				if(!string.IsNullOrEmpty(CountryCodeBox.Text))
				{
					// A bare 8 stays as typed, and any other code gains a leading plus unless it
					// has one, so 7 becomes +7.
					if((CountryCodeBox.Text == "8") || CountryCodeBox.Text.StartsWith("+"))
						return CountryCodeBox.Text;
					else
						return "+" + CountryCodeBox.Text;
				}
				else
					return string.Empty;
			}
		}

		[Browsable(false)]
		public string CityCode
		{
			get
			{
				return CityCodeBox.Text;
			}
		}

		[Browsable(false)]
		public string Number
		{
			get
			{
				return StringsProcessing.ProcessPhone(NumberBox.Text);
			}
		}

		[Browsable(false)]
		public string FullPhone
		{
			get
			{
				// The country and city codes appear only when a city code is present, so 7 and 495
				// give +7(495) before the number.
				return (string.IsNullOrEmpty(CityCode) ? string.Empty : CountryCode + "(" + CityCode + ")") + Number;
			}
		}

		#endregion
	}
}
