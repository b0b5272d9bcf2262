/*
 * Drop-down picker for one level of geography (city, region or country), filled from a project's
 * showcase geo data and narrowed by the region and country chosen with it. Initialize stores the
 * project and level, reads the dictionaries from cache, turns the given names into id/name pairs
 * and fills the list through RebuildItems, which reads the data again on every call. A name that
 * is not in the data becomes a special entry under id -1: it is added to the dictionary of the
 * current level after each read and appended to the end of the list, and the button lets the user
 * type such a name. Boxes are chained through SetHandler, which passes the text of one box's new
 * selection to the ValueChanged of the boxes hooked to it, so they update their selections and
 * rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.ExternalData;
using PriceMatcher.Core;
using PriceMatcher.Controls.Properties;

namespace PriceMatcher.Controls
{
    public partial class RegionsBox : UserControl
    {
        /// <summary>
        /// Set by Initialize and used by every read, so Initialize has to run before any rebuild or
        /// button click.
        /// </summary>
        private Project _project;

        /// <summary>
        /// City id mapped to a pair: the city name (Key) and a second string that
        /// GetSelectedCityEmsCode returns; the special city gets an empty second string.
        /// </summary>
        private Dictionary<int, KeyValuePair<string, string>> _cities;

        private Dictionary<int, string> _regions;

        private Dictionary<int, string> _countries;

        /// <summary>
        /// City id mapped to region id; with the region-to-country map below, it links the levels
        /// for filtering and for the "Name (Country)" labels.
        /// </summary>
        private Dictionary<int, int> _citiesRegions;

        private Dictionary<int, int> _regionsCountries;

        /// <summary>
        /// Chooses which dictionary gets the special entry, how the list is built and which id
        /// GetSelectedItemId returns.
        /// </summary>
        private TerritoryKind _kind = TerritoryKind.City;

        /// <summary>
        /// A default pair (id 0, null name) means nothing is chosen; RebuildItems tests for id 0 or
        /// for an empty or "null" name.
        /// </summary>
        private KeyValuePair<int, KeyValuePair<string, string>> _selectedCity;

        private KeyValuePair<int, string> _selectedRegion;

        private KeyValuePair<int, string> _selectedCountry;

        /// <summary>
        /// Name typed by the user, or passed to Initialize but missing from the data; it is stored
        /// under id -1.
        /// </summary>
        private string _specialTerritory;

        /// <summary>
        /// Multicast callback that receives the new text; SetHandler adds other boxes' ValueChanged
        /// to it.
        /// </summary>
        private OnChangeValueDelegate _OnChangeValue;

        #region Constructor

        public RegionsBox()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region SpecialRegionButton_Click

        /// <summary>Обработчик клика по кнопке Особенная категория</summary>
        private void SpecialRegionButton_Click(object sender, EventArgs e)
        {
            #region Выбор строки из списка

            string newTerritoryName = "";
            // The prompt depends on the level and starts from the current list text; nothing
            // happens on Cancel or an empty answer.
            if (Dialogs.ShowInputDialog(this,
                _kind == TerritoryKind.City ? Resources.PM_INPUTDIALOG_ENTER_NAME_CITY :
                _kind == TerritoryKind.Region ? Resources.PM_INPUTDIALOG_ENTER_NAME_REGION :
                Resources.PM_INPUTDIALOG_ENTER_NAME_COUNTRY, cbGeo.Text, out newTerritoryName) == DialogResult.OK)
                if (!String.IsNullOrEmpty(newTerritoryName))
                {
                    Cursor = Cursors.WaitCursor;

                    // Trimmed before it is stored, so the name lookups below compare the same
                    // string that ReadShowcaseGeoData adds under id -1.
                    newTerritoryName = newTerritoryName.Trim();
                    _specialTerritory = newTerritoryName;
                    try
                    {
                        // Clears the chosen level and the levels below it, so the rebuild does not
                        // filter or select by old values; a new country also drops region and
                        // city.
                        switch (_kind)
                        {
                            case TerritoryKind.Country:
                                _selectedCountry = new KeyValuePair<int, string>();
                                _selectedRegion = new KeyValuePair<int, string>();
                                _selectedCity = new KeyValuePair<int, KeyValuePair<string, string>>();
                                // The rebuild reads again and adds the typed name under id -1, so
                                // First finds an entry; if the data already holds that name, First
                                // returns whichever entry comes first in enumeration.
                                RebuildItems(true);
                                _selectedCountry = _countries.First(q => q.Value == newTerritoryName);
                                break;

                            case TerritoryKind.Region:
                                _selectedRegion = new KeyValuePair<int, string>();
                                _selectedCity = new KeyValuePair<int, KeyValuePair<string, string>>();
                                RebuildItems(true);
                                _selectedRegion = _regions.First(q => q.Value == newTerritoryName);
                                break;

                            case TerritoryKind.City:
                                _selectedCity = new KeyValuePair<int, KeyValuePair<string, string>>();
                                RebuildItems(true);
                                // Cities are matched on the name part of their pair.
                                _selectedCity = _cities.First(q => q.Value.Key == newTerritoryName);
                                break;

                            default:
                                break;
                        }

                        // The typed name is appended to the end of every list as plain text, so
                        // this finds it even when city labels carry a country suffix.
                        cbGeo.SelectedItem = newTerritoryName;
                        // The callback also gets the name directly here, in addition to any call
                        // raised by SelectedIndexChanged from the assignment above.
                        if (_OnChangeValue != null)
                            _OnChangeValue(newTerritoryName);
                    }
                    catch (WebResponseException ex)
                    {
                        // Data-source errors are shown in a dialog and the control stays usable;
                        // the finally block restores the cursor in every case.
                        Dialogs.ShowError(this, ex.Message);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }

            #endregion Выбор строки из списка
        }

        #endregion SpecialRegionButton_Click

        #region ReadShowcaseGeoData

        /// <summary>Чтение региональных на витрину из базы, если задан специальный регион добавляем его в коллекции</summary>
        /// <param name="fromCache">Читать в кеше</param>
        private void ReadShowcaseGeoData(bool fromCache)
        {
            try
            {
                // Every call replaces all five dictionaries through the out parameters, so the
                // user-typed entry has to be added again after each read, also after a failed one.
                _project.ReadShowcaseGeoData(
                    out _cities, out _regions,
                    out _countries, out _citiesRegions, out _regionsCountries, fromCache);
            }
            catch (WebResponseException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            // Example: with kind City and special name "X", _cities gains -1 → ("X", ""), so
            // filters and name lookups see it as a city with no region.
            if (!String.IsNullOrEmpty(_specialTerritory))
                switch (_kind)
                {
                    // Dictionary.Add throws when id -1 is already present, so each read must
                    // return dictionaries that do not have it.
                    case TerritoryKind.City: _cities.Add(-1, new KeyValuePair<string, string>(_specialTerritory, String.Empty)); break;
                    case TerritoryKind.Region: _regions.Add(-1, _specialTerritory); break;
                    case TerritoryKind.Country: _countries.Add(-1, _specialTerritory); break;
                    default: break;
                }
        }

        #endregion ReadShowcaseGeoData

        #region RebuildItems

        /// <summary>Перестроить набор данных ComboBox'а</summary>
        /// <param name="fromCache">Построить из кеша или из базы</param>
        private void RebuildItems(bool fromCache)
        {
            //Вычитать из базы
            ReadShowcaseGeoData(fromCache);

            List<string> itemsToAdd = new List<string>();
            // The list and its text are emptied before refilling; the selection is set again
            // further down.
            cbGeo.Items.Clear();
            cbGeo.Text = "";

            switch (_kind)
            {
                // A chosen country takes precedence over a chosen region; with neither, every city
                // is listed with its country.
                case TerritoryKind.City:
                    {
                        #region Населенные пункты

                        // Если выбрана страна, то составляем список с учетом ограничений, накладываемых выбранной страной 
                        if (!String.IsNullOrEmpty(_selectedCountry.Value) && _selectedCountry.Value != "null")
                        {
                            // Loops over the regions of the chosen country; if a region is chosen
                            // too, only that region yields cities, so a region outside the country
                            // gives an empty list.
                            foreach (var rKeys in _regionsCountries.Where(q => q.Value == _selectedCountry.Key))
                            {
                                //Если выбран регион
                                if (!String.IsNullOrEmpty(_selectedRegion.Value) && _selectedRegion.Value != "null")
                                {
                                    if (rKeys.Key == _selectedRegion.Key)
                                        foreach (var cKeys in _citiesRegions.Where(q => q.Value == _selectedRegion.Key))
                                            itemsToAdd.Add(_cities.First(q => q.Key == cKeys.Key).Value.Key);
                                }
                                else
                                {
                                    foreach (var cKeys in _citiesRegions.Where(q => q.Value == rKeys.Key))
                                        itemsToAdd.Add(_cities.First(q => q.Key == cKeys.Key).Value.Key);
                                }
                            }
                            itemsToAdd.Sort();
                        }
                        else 
                        // если выбран регион - формируем список входящих в него населенных пунктов
                        if (!String.IsNullOrEmpty(_selectedRegion.Value) && _selectedRegion.Value != "null")
                        {
                            foreach (var cKeys in _citiesRegions.Where(q => q.Value == _selectedRegion.Key))
                                itemsToAdd.Add(_cities.First(q => q.Key == cKeys.Key).Value.Key);
                            itemsToAdd.Sort();
                        }
                        // В противном случае - список всех населенных пунктов
                        else
                        {
                            var otherItems = new List<KeyValuePair<int, KeyValuePair<string, string>>>();
                            foreach(var itm in _cities)
                            {
                                // путаница: itm.Value.Key - имя насленного пункта
                                otherItems.Add(itm);
                            }
                            // Sorted by name before formatting, so labels come out in city-name
                            // order; String.Compare uses the current culture.
                            otherItems.Sort((a, b) => String.Compare(a.Value.Key, b.Value.Key));

                            foreach (var itm in otherItems)
                                if (!String.IsNullOrEmpty(itm.Value.Key))
                                {
                                    int idCont = -1;
                                    // id населенного пункта (локального или удаленного)
                                    idCont = itm.Key;

                                    // The special city (id -1) and cities with no region are left
                                    // out here; the special one is appended as plain text after
                                    // the switch.
                                    if (idCont != -1)
                                        if (_citiesRegions.Keys.Contains(idCont))
                                        {
                                            // id региона
                                            int idReg = _citiesRegions[idCont];
                                            // id страны
                                            int idCoun = _regionsCountries[idReg];
                                            // Добавляем в список без лишних проверок - ведь мы знаем, что населенный пункт, регион и страна есть
                                            itemsToAdd.Add(String.Format("{0} ({1})", _cities[idCont].Key, _countries[idCoun]));
                                        }
                                }
                        }
                        #endregion Населенные пункты
                        break;
                    }

                case TerritoryKind.Region:
                    {
                        #region Регионы
                        // Если страна выбрана, то фильтруем список регионов по стране
                        if (!String.IsNullOrEmpty(_selectedCountry.Value) && _selectedCountry.Value != "null")
                        {
                            // The special region (id -1) has no country, so it never passes this
                            // filter and appears only through the append below.
                            foreach (var regCoun in _regionsCountries.Where(q => q.Value == _selectedCountry.Key))
                            {
                                foreach (var reg in _regions.Where(q => q.Key == regCoun.Key))
                                {
                                    itemsToAdd.Add(reg.Value);
                                }
                            }
                        }
                        else
                            // По умолчанию: все регионы
                            itemsToAdd.AddRange(_regions.Values.ToArray());

                        itemsToAdd.Sort();
                        #endregion Регионы
                        break;
                    }
                case TerritoryKind.Country:
                    {
                        #region Страны
                        itemsToAdd.AddRange(_countries.Values.ToArray());
                        itemsToAdd.Sort();
                        #endregion Страны
                        break;
                    }
            }

            // Appended after sorting, so a user-typed name always comes last.
            if (!String.IsNullOrEmpty(_specialTerritory))
                itemsToAdd.Add(_specialTerritory);

            if (itemsToAdd.Count > 0)
            {
                // The else-ifs below form one chain: city, region and country each for its own
                // level, then a Region list with a country but no region, where the first region
                // is selected. Setting SelectedItem or SelectedIndex raises SelectedIndexChanged,
                // which passes the text on through OnChangeValue.
                cbGeo.Items.AddRange(itemsToAdd.ToArray());

                // Если в качестве входного параметра задан населенный пункт - он выбирается
                if (!String.IsNullOrEmpty(_selectedCity.Value.Key) && _kind == TerritoryKind.City)
                {
                    // With neither region nor country chosen the list holds "Name (Country)"
                    // labels, so the city has to be selected by that label; filtered lists hold
                    // plain names.
                    if (_selectedRegion.Key == 0 && _selectedCountry.Key == 0)
                    {
                        // A negative id is the special entry, which is listed by its plain name.
                        if (_selectedCity.Key < 0)
                        {
                            cbGeo.SelectedItem = _specialTerritory;
                        }
                        else if (_citiesRegions.ContainsKey(_selectedCity.Key))
                        {
                            string un = _cities[_selectedCity.Key].Key;
                            int ur = _citiesRegions[_selectedCity.Key];
                            int uc = _regionsCountries[ur];

                            // Example: a city in a region of country 2 is selected as "<city name>
                            // (<name of country 2>)", the same text the unfiltered list built.
                            cbGeo.SelectedItem = String.Format("{0} ({1})", un, _countries[uc]);
                        }
                    }
                    else
                        cbGeo.SelectedItem = _selectedCity.Value.Key;
                }
                else
                    // Если входной параметр - регион
                    if (!String.IsNullOrEmpty(_selectedRegion.Value) && _kind == TerritoryKind.Region)
                        cbGeo.SelectedItem = _selectedRegion.Value;
                    else if (!String.IsNullOrEmpty(_selectedCountry.Value) && _kind == TerritoryKind.Country)
                        cbGeo.SelectedItem = _selectedCountry.Value;
                // Если входной параметр задан как страна, а список - регионов, то регион выбирается автоматически
                else if (!String.IsNullOrEmpty(_selectedCountry.Value) && _kind == TerritoryKind.Region)
                    cbGeo.SelectedIndex = 0;
            }

        }
        #endregion RebuildItems

        #region GetSelectedItem

        /// <summary>Возвращает выбранный элемент (Город)</summary>
        public string GetSelectedItem()
        {
            // Returns the shown text, which in an unfiltered city list includes the " (Country)"
            // suffix and is empty when nothing is selected.
            return cbGeo.Text;
        }

        #endregion GetSelectedItem

        #region GetSelectedItemId

        public int GetSelectedItemId()
        {
            // Returns the stored id for the current level, not one taken from the list text: 0
            // when nothing is chosen and -1 for the special entry. Only Initialize, the button and
            // ValueChanged change these ids.
            switch(_kind)
            {
                case TerritoryKind.City: return GetSelectedCityId();
                case TerritoryKind.Region: return GetSelectedRegionId();
                case TerritoryKind.Country: return GetSelectedCountryId();
                // For an unknown kind Assert.Fail is called, and -1 is returned if execution
                // continues past it.
                default: Assert.Fail(); break;
            }
            return -1;
        }

        #endregion GetSelectedItemId

        #region GetSelectedCityId

        public int GetSelectedCityId()
        {
            return _selectedCity.Key;
        }

        #endregion GetSelectedCityId

        #region GetSelectedCityEmsCode

        public string GetSelectedCityEmsCode()
        {
            // The second string of the city pair: empty for the special city and null when no city
            // is chosen.
            return _selectedCity.Value.Value;
        }

        #endregion GetSelectedCityEmsCode

        #region GetSelectedRegionId

        /// <summary>Возвращает выбранный элемент (Регион)</summary>
        public int GetSelectedRegionId()
        {
            return _selectedRegion.Key;
        }

        #endregion GetSelectedRegionId

        #region GetSelectedCountryId

        /// <summary>Возвращает выбранный элемент (Страна)</summary>
        public int GetSelectedCountryId()
        {
            return _selectedCountry.Key;
        }

        #endregion GetSelectedCountryId

        #region Initialize

        /// <summary>Инициализация ComboBox заполнением и установкой выбранных значений</summary>
        public void Initialize(Project project, TerritoryKind kind, string city, string region, string country)
        {
            _project = project;
            _kind = kind;
            // This first read happens before any special name is known; the branches below read
            // again once one is set.
            ReadShowcaseGeoData(true);

            switch (kind)
            {
                case TerritoryKind.City:
                    // FirstOrDefault returns a default pair (null, null) when the name is missing,
                    // and the Equals test detects it.
                    KeyValuePair<string, string> c = _cities.Values.FirstOrDefault(q => q.Key == city);
                    if (c.Equals(new KeyValuePair<string, string>()))
                    {
                        _specialTerritory = city;
                        // Example: a missing city "Q" becomes _cities[-1] = ("Q", ""), so the
                        // lookup below sets _selectedCity to that pair.
                        ReadShowcaseGeoData(true);
                    }
                    break;

                case TerritoryKind.Region:

                    // Region and country boxes take a special name only from Initialize, so the
                    // button is turned off.
                    SpecialRegionButton.Enabled = false;

                   
                    // A missing name becomes the special entry; an empty or null one adds nothing,
                    // because ReadShowcaseGeoData skips empty names.
                    if (!_regions.Values.Contains(region)) // Если записи нет
                    {
                        _specialTerritory = region;
                        ReadShowcaseGeoData(true);
                    }
                    break;

                case TerritoryKind.Country:

                    SpecialRegionButton.Enabled = false;

                    if (!_countries.Values.Contains(country))
                    {
                        _specialTerritory = country;
                        ReadShowcaseGeoData(true);
                    }
                    break;
                
                default: break;
                
            }

            // Если город задан - ищем его индекс по имени
            if (!String.IsNullOrEmpty(city))
            {
                KeyValuePair<string, string> tmpC = _cities.Values.FirstOrDefault(q => q.Key == city);
                // Matches the special -1 entry too; the literal "null" counts as no city.
                if (!tmpC.Equals(new KeyValuePair<string, string>()))
                    if (city != "null")
                        _selectedCity = _cities.FirstOrDefault(q => q.Value.Key == city);
            }

            // Если страна задана - ищем индекс страны по имени
            if (!String.IsNullOrEmpty(country) && country != "null")
                _selectedCountry = _countries.FirstOrDefault(q => q.Value == country);

            // Если регион задан - ищем индекс региона по имени
            if (!String.IsNullOrEmpty(region) && region != "null")
                _selectedRegion = _regions.FirstOrDefault(q => q.Value == region);

            // Region and country lookups above leave id 0 and a null name when nothing matches,
            // which is the same as no selection. The rebuild reads from cache again, adds the
            // special entry back, fills the list and selects, which can already raise
            // OnChangeValue.
            RebuildItems(true);
        }

        #endregion Initialize

        #region OnChangeValue, OnChangeValueDelegate

        public OnChangeValueDelegate OnChangeValue
        {
            get
            {
                return _OnChangeValue;
            }
            set
            {
                _OnChangeValue = value;
            }
        }

        /// <summary>
        /// Receives the text of the list after a selection change.
        /// </summary>
        public delegate void OnChangeValueDelegate(string newValue);

        /// <summary>
        /// Handles a change in a linked box: the text is compared against the names at all three
        /// levels, so the level of the sending box decides which selection it updates.
        /// </summary>
        public void ValueChanged(string changed)
        {
            switch(_kind)
            {
                case TerritoryKind.Region:
                {
                    #region Регион
                    // Region and city are cleared; the country is kept unless the text names a
                    // country.
                    _selectedRegion = new KeyValuePair<int, string>();
                    _selectedCity = new KeyValuePair<int, KeyValuePair<string, string>>();
                    
                    if (_countries.Values.Contains(changed))
                        _selectedCountry = _countries.First(q => q.Value == changed);

                    if (_regions.Values.Contains(changed))
                        _selectedRegion = _regions.First(q => q.Value == changed);

                    // A default pair means the text is not a city name.
                    var reg = _cities.Values.FirstOrDefault(q => q.Key == changed);

                    if (!reg.Equals(new KeyValuePair<string,string>()))
                        _selectedCity = _cities.First(q => q.Value.Key == changed);
                    #endregion Регион
                    break;
                }
                case TerritoryKind.City:
                {
                    #region Город
                    // Only the city is cleared; region and country change only when the text names
                    // one.
                    _selectedCity = new KeyValuePair<int, KeyValuePair<string, string>>();
                    if (_countries.ContainsValue(changed))
                        _selectedCountry = _countries.First(q => q.Value == changed);
                    if (_regions.ContainsValue(changed))
                        _selectedRegion = _regions.First(q => q.Value == changed);

                    // With a region chosen that has cities, the first city mapped to it in
                    // _citiesRegions, in the dictionary's enumeration order, becomes the
                    // selection.
                    if ((_selectedRegion.Key != 0) && _citiesRegions.Values.Contains(_selectedRegion.Key))
                        _selectedCity = _cities.First(z => z.Key == _citiesRegions.First(q => q.Value == _selectedRegion.Key).Key);
                    #endregion Город
                    break;
                }
            }
            // A Country box only rebuilds. The rebuild can select an item and pass the change on
            // to boxes hooked to this one, so a country change can cascade through region to city.
            RebuildItems(true);
        }

        public void SetHandler(RegionsBox box)
        {
            // Adds this box's ValueChanged to the other box's callback, so changes in the other
            // box drive this one; each call adds another subscription.
            box.OnChangeValue = box.OnChangeValue + new OnChangeValueDelegate(ValueChanged);
        }

        #endregion OnChangeValue, OnChangeValueDelegate

        #region cbGeo_SelectedIndexChanged

        private void cbGeo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards the text of every selection change, including those made in RebuildItems;
            // the stored ids are not changed here.
            if (_OnChangeValue != null)
                _OnChangeValue(((ComboBox)sender).Text);
        }

        #endregion cbGeo_SelectedIndexChanged
    }
}
