// The web shop API stand-in: the shop's data (kept in memory, saved to a JSON file) and the answer to every request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Rec = System.Collections.Generic.Dictionary<string, object>;

namespace ShowcaseStub
{
    /// <summary>
    /// A refusal of the shop; answered as {"status":"error","message":...}.
    /// </summary>
    public sealed class ShopException : Exception
    {
        public ShopException(string message)
            : base(message)
        {}
    }

    /// <summary>
    /// An answer sent as it is (print forms, a base64 picture).
    /// </summary>
    internal sealed class Raw
    {
        public byte[] Bytes;
        public string Type;
    }

    internal sealed class Store
    {
        #region Private variables

        private static readonly CultureInfo _inv = CultureInfo.InvariantCulture;
        private static readonly string[] _numbers = { "price", "cnt", "discount", "delivery_sum", "payment_sum", "fee", "cost" };
        private static readonly string[] _shopLists = { "payment_types", "delivery_types", "order_statuses" };

        private readonly string _file;
        private readonly Rec _root;
        private bool _dirty;

        #endregion

        #region Constructors

        public Store(string file)
        {
            _file = file;
            _root = (!string.IsNullOrEmpty(file) && File.Exists(file) ? Json.Read(File.ReadAllText(file, Encoding.UTF8)) as Rec : null) ?? new Rec();
        }

        #endregion

        #region Helpers

        private List<object> Table(string name)
        {
            object t;
            if (!_root.TryGetValue(name, out t) || !(t is List<object>))
                _root[name] = t = new List<object>();
            return (List<object>)t;
        }

        private Rec Map(string name)
        {
            object t;
            if (!_root.TryGetValue(name, out t) || !(t is Rec))
                _root[name] = t = new Rec();
            return (Rec)t;
        }

        private IEnumerable<Rec> Rows(string table)
        {
            return Table(table).OfType<Rec>();
        }

        private string NextId(string counter)
        {
            Rec seq = Map("seq");
            int n = seq.ContainsKey(counter) ? int.Parse(Str(seq, counter), _inv) + 1 : 1;
            seq[counter] = n.ToString(_inv);
            return seq[counter] as string;
        }

        internal static string Str(Rec r, string field)
        {
            object v;
            return r != null && r.TryGetValue(field, out v) && v != null && !(v is Rec) ? Convert.ToString(v, _inv) : null;
        }

        internal static double Num(object v)
        {
            double d;
            return double.TryParse(Convert.ToString(v, _inv).Replace(',', '.'), NumberStyles.Float, _inv, out d) ? d : 0;
        }

        internal static string Fmt(double d)
        {
            return d.ToString("0.##", _inv);
        }

        internal Rec Find(string table, string field, string value)
        {
            return value == null ? null : Rows(table).FirstOrDefault(r => string.Equals(Str(r, field), value, StringComparison.OrdinalIgnoreCase));
        }

        private Rec Need(string table, string field, string value, string message)
        {
            Rec r = Find(table, field, value);
            if (r == null)
                throw new ShopException(table == "orders" ? message : message + ": " + value);
            return r;
        }

        private static List<string> Split(string value)
        {
            return (value ?? string.Empty).Split(',').Select(v => v.Trim()).Where(v => v.Length > 0).ToList();
        }

        /// <summary>
        /// Keyed entries of a request ("id0", "id12", "article123", "NewItem..." → fields).
        /// </summary>
        private static IEnumerable<KeyValuePair<string, Rec>> Entries(Rec data)
        {
            return data.Where(p => p.Value is Rec).Select(p => new KeyValuePair<string, Rec>(p.Key, (Rec)p.Value)).ToList();
        }

        /// <summary>
        /// The existing row a key "id&lt;n&gt;" names, or null (the key asks for a new row).
        /// </summary>
        private Rec ById(string table, string key)
        {
            return key.StartsWith("id", StringComparison.Ordinal) ? Find(table, "id", key.Substring(2)) : null;
        }

        private Rec Add(string table, Rec row)
        {
            row["id"] = NextId(table);
            Table(table).Add(row);
            return row;
        }

        private static void Assign(Rec target, Rec fields, params string[] names)
        {
            foreach (string name in names)
                if (fields.ContainsKey(name))
                {
                    object v = fields[name];
                    target[name] = v == null || v is Rec ? v : (_numbers.Contains(name) ? Fmt(Num(v)) : Convert.ToString(v, _inv));
                }
        }

        private static string Categories(object value)
        {
            var list = value as List<object>;
            string s = list != null ? string.Join(",", list) : (Convert.ToString(value, _inv) ?? string.Empty).Trim('[', ']', ' ');
            return s == "null" ? string.Empty : string.Join(",", Split(s));
        }

        private static List<object> Filtered(IEnumerable<Rec> rows, Rec query, string parameter, string field)
        {
            List<string> wanted = Split(Str(query, parameter));
            return rows.Where(r => wanted.Count == 0 || wanted.Contains(Str(r, field) ?? string.Empty, StringComparer.OrdinalIgnoreCase))
                       .Select(r => (object)new Rec(r)).ToList();
        }

        private static List<object> Ok(Rec created)
        {
            var answer = new Rec { { "status", "ok" } };
            if (created != null && created.Count > 0)
                answer["created"] = created;
            return new List<object> { answer };
        }

        #endregion

        #region Members

        public void Save()
        {
            if (!_dirty || string.IsNullOrEmpty(_file))
                return;
            string temp = _file + ".tmp";
            File.WriteAllText(temp, Json.Write(_root, false), Encoding.UTF8);
            if (File.Exists(_file))
                File.Delete(_file);
            File.Move(temp, _file);
            _dirty = false;
        }

        /// <summary>
        /// Answers one request: a list of records (JSON), or Raw.
        /// </summary>
        public object Handle(string method, string area, Rec query, Rec data, byte[] file, string fileName)
        {
            if (method != "GET" || area.StartsWith("core/", StringComparison.Ordinal) || area == "products/deleteimage")
                _dirty = true;
            Rec created = new Rec();
            string site = (Str(query, "site") ?? Str(data, "site") ?? string.Empty).ToLowerInvariant();
            string article = Str(query, "article") ?? Str(data, "article");

            switch (method + " " + area)
            {
                #region brands

                case "GET brands":
                    {
                        string titles = Str(query, "titles");
                        return Filtered(Rows("brands").Where(b => titles == null || string.Equals(Str(b, "title"), titles, StringComparison.OrdinalIgnoreCase)
                                                                 || Split(titles).Contains(Str(b, "title"), StringComparer.OrdinalIgnoreCase)), query, "ids", "id");
                    }
                case "POST brands":
                    foreach (var e in Entries(data))
                    {
                        string title = (Str(e.Value, "title") ?? string.Empty).Trim();
                        if (title.Length == 0)
                            throw new ShopException("brand title is empty");
                        created[e.Key] = Str(Find("brands", "title", title) ?? Add("brands", new Rec { { "title", title } }), "id");
                    }
                    return Ok(created);
                case "DELETE brands":
                    {
                        List<string> titles = Split(Str(data, "titles"));
                        Table("brands").RemoveAll(b => titles.Contains(Str((Rec)b, "title"), StringComparer.OrdinalIgnoreCase));
                        return Ok(null);
                    }

                #endregion
                #region products, variants (prodtypes) and pictures

                case "GET products":
                    {
                        List<object> rows = Filtered(Rows("products"), query, "articles", "article");
                        foreach (Rec p in rows)
                            p["brand"] = Str(Find("brands", "id", Str(p, "brand_id")), "title") ?? string.Empty;
                        return rows;
                    }
                case "GET prodtypes":
                    return Filtered(Rows("prodtypes"), query, "articles", "article");
                case "POST products":
                case "POST prodtypes":
                    {
                        bool isProduct = area == "products";
                        foreach (var e in Entries(data))
                        {
                            string a = (Str(e.Value, "article") ?? string.Empty).Trim();
                            if (a.Length == 0)
                                throw new ShopException("article is empty");
                            if (isProduct)
                                Need("brands", "id", Str(e.Value, "brand_id"), "brand not found");
                            else
                                Need("products", "id", Str(e.Value, "product_id"), "product not found");
                            Rec row = Find(area, "article", a) ?? Add(area, new Rec { { "active", "1" } });
                            Update(area, row, e.Value);
                            created[e.Key] = Str(row, "id");
                        }
                        return Ok(created);
                    }
                case "PUT products":
                case "PUT prodtypes":
                    foreach (var e in Entries(data))
                    {
                        if (!e.Key.StartsWith("article", StringComparison.Ordinal))
                            throw new ShopException("unknown key: " + e.Key);
                        Update(area, Need(area, "article", e.Key.Substring(7), (area == "products" ? "product" : "product type") + " not found"), e.Value);
                    }
                    return Ok(null);
                case "DELETE products":
                case "DELETE prodtypes":
                    {
                        List<string> articles = Split(Str(data, "articles"));
                        foreach (Rec row in Rows(area).Where(r => articles.Contains(Str(r, "article"), StringComparer.OrdinalIgnoreCase)).ToList())
                        {
                            Table(area).Remove(row);
                            if (area == "products")
                                Table("prodtypes").RemoveAll(t => Str((Rec)t, "product_id") == Str(row, "id"));
                            foreach (string key in Map("images").Keys.Where(k => k.EndsWith("|" + Str(row, "article"), StringComparison.OrdinalIgnoreCase)).ToList())
                                Map("images").Remove(key);
                        }
                        return Ok(null);
                    }
                case "POST products/upload":
                    if (file == null || file.Length == 0)
                        throw new ShopException("no file");
                    if (Find("products", "article", article) == null)
                        Need("prodtypes", "article", article, "product not found");
                    Map("images")[site + "|" + article] = new Rec { { "ext", Path.GetExtension(fileName ?? string.Empty) }, { "data", Convert.ToBase64String(file) } };
                    return Ok(null);
                case "GET products/deleteimage":
                    Map("images").Remove(site + "|" + article);
                    return Ok(null);
                case "POST products/getimage":
                    {
                        string image = Str(Map("images").ContainsKey(site + "|" + article) ? (Rec)Map("images")[site + "|" + article] : null, "data") ?? string.Empty;
                        return new Raw { Bytes = Str(data, "base64") == "1" ? Encoding.ASCII.GetBytes(image) : Convert.FromBase64String(image), Type = "text/plain" };
                    }

                #endregion
                #region users

                case "GET users":
                    {
                        bool details = Str(query, "details") == "1";
                        List<object> rows = Filtered(Rows("users"), query, "ids", "id");
                        foreach (Rec u in rows)
                        {
                            var profile = new Rec(u.ContainsKey("Profile") ? (Rec)u["Profile"] : new Rec());
                            foreach (string f in new[] { "firstname", "middlename", "lastname", "phone", "mphone", "idx", "subway", "address", "city_text", "region_text", "country_text", "city_id", "region_id", "country_id" })
                                if (Str(profile, f) == null)
                                    profile[f] = string.Empty;
                            profile["discount"] = Fmt(Num(Str(profile, "discount")));
                            profile["feed_agree"] = Str(profile, "feed_agree") ?? "0";
                            u["Profile"] = profile;
                            if (!details)
                            {
                                u.Remove("Profile");
                                u.Remove("password");
                            }
                        }
                        return rows;
                    }
                case "POST users":
                case "PUT users":
                    foreach (var e in Entries(data))
                    {
                        Rec user = ById("users", e.Key);
                        if (user == null && method == "PUT")
                            throw new ShopException("user not found: " + e.Key);
                        string name = Str(e.Value, "username");
                        if (name != null && Rows("users").Any(u => u != user && string.Equals(Str(u, "username"), name, StringComparison.OrdinalIgnoreCase)))
                            throw new ShopException("username is taken: " + name);
                        string mail = Str(e.Value, "email_address") ?? Str(user, "email_address");
                        string userSite = Str(e.Value, "site") ?? Str(user, "site");
                        if (!string.IsNullOrEmpty(mail) && Rows("users").Any(u => u != user && string.Equals(Str(u, "email_address"), mail, StringComparison.OrdinalIgnoreCase) && string.Equals(Str(u, "site"), userSite, StringComparison.OrdinalIgnoreCase)))
                            throw new ShopException(@"An object with the same \""email_address, site\"" already exist");
                        user = user ?? Add("users", new Rec { { "is_active", "1" }, { "Profile", new Rec() } });
                        Assign(user, e.Value, "site", "is_active", "is_super_admin", "username", "password", "email_address");
                        var profile = e.Value.ContainsKey("Profile") ? e.Value["Profile"] as Rec : null;
                        if (profile != null)
                            foreach (var p in profile)
                                ((Rec)user["Profile"])[p.Key] = p.Value == null ? null : Convert.ToString(p.Value, _inv);
                        created[e.Key] = Str(user, "id");
                    }
                    return Ok(created);

                #endregion
                #region orders

                case "GET orders":
                    {
                        bool items = Str(query, "items") == "1";
                        int fromId = (int)Num(Str(query, "from_id") ?? "0");
                        List<object> rows = Filtered(Rows("orders").Where(o => Num(Str(o, "id")) > fromId), query, "ids", "id");
                        rows = Filtered(rows.Cast<Rec>(), query, "user_id", "user_id");
                        rows = Filtered(rows.Cast<Rec>(), query, "status", "status");
                        foreach (Rec o in rows)
                        {
                            o["sum"] = Fmt(Lines(o).Sum(i => Num(i["price"]) * Num(i["cnt"])));
                            if (!items)
                            {
                                o.Remove("Items");
                                o.Remove("History");
                            }
                        }
                        return rows;
                    }
                case "POST orders":
                case "PUT orders":
                    foreach (var e in Entries(data))
                    {
                        Rec order = ById("orders", e.Key);
                        // "id0" asks for a new order; "id<n>" names one the shop holds.
                        if (order == null && (method == "PUT" || Num(e.Key.Replace("id", string.Empty)) > 0))
                            throw new ShopException("order not found");
                        if (order == null)
                        {
                            string orderSite = (Str(e.Value, "site") ?? Str(Find("users", "id", Str(e.Value, "user_id")), "site") ?? string.Empty).ToLowerInvariant();
                            order = Add("orders", new Rec { { "site", orderSite }, { "local", NextId("local_" + orderSite) }, { "date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", _inv) },
                                                          { "status", null }, { "ems_serial", null }, { "Items", new List<object>() }, { "History", new List<object>() } });
                            created[e.Key] = new Rec { { "system", Str(order, "id") }, { "local", Str(order, "local") } };
                        }
                        UpdateOrder(order, e.Value);
                    }
                    return Ok(created);
                case "DELETE orders":
                    {
                        List<string> ids = Split(Str(data, "ids"));
                        Table("orders").RemoveAll(o => ids.Contains(Str((Rec)o, "id")));
                        return Ok(null);
                    }
                case "GET orders/status":
                case "PUT orders/status":
                    {
                        Rec order = null;
                        string statusId = Str(query, "status_id") ?? Str(data, "status_id");
                        string orderId = Str(query, "order_id") ?? Str(data, "order_id");
                        if (orderId != null)
                            order = Need("orders", "id", orderId, "order not found");
                        if (method == "GET")
                        {
                            string story = order == null ? null : History(order).Where(h => Str(h, "status_id") == statusId).Select(h => Str(h, "story")).LastOrDefault(s => !string.IsNullOrEmpty(s));
                            return new List<object> { new Rec { { "status_id", statusId }, { "story", story ?? Str(Map("templates"), statusId ?? string.Empty) ?? string.Empty } } };
                        }
                        if (order == null)
                            Map("templates")[statusId ?? string.Empty] = Str(data, "story") ?? string.Empty;
                        else
                            SetStatus(order, statusId, Str(data, "story"));
                        return Ok(null);
                    }
                case "GET orders/deliveries":
                    {
                        string region = Str(query, "region_id") ?? Str(Find("cities", "id", Str(query, "city_id")), "region_id");
                        return Rows("delivery_types").Where(d => Split(Str(d, "regions")).Count == 0 || Split(Str(d, "regions")).Contains(region)).Select(d => (object)new Rec(d)).ToList();
                    }
                case "POST orders/calculate":
                    {
                        Rec delivery = Need("delivery_types", "id", Str(data, "delivery_id"), "delivery not found");
                        Rec payment = Need("payment_types", "id", Str(data, "payment_id"), "payment not found");
                        double sum = Num(Str(data, "sum"));
                        return new List<object> { new Rec { { "delivery_sum", Fmt(Num(Str(delivery, "cost"))) }, { "payment_sum", Fmt(Math.Round((sum + Num(Str(delivery, "cost"))) * Num(Str(payment, "fee")) / 100, 2)) } } };
                    }
                case "POST orders/orderBlank":
                case "POST orders/xls":
                    {
                        Rec order = Need("orders", "id", Str(data, "order_id"), "order not found");
                        var forms = new PrintForms(this, order);
                        if (area == "orders/orderBlank")
                            return new Raw { Bytes = Encoding.UTF8.GetBytes(forms.Html()), Type = "text/html; charset=utf-8" };
                        int form = (int)Num(Str(data, "form"));
                        if (form < 1 || form > 5)
                            throw new ShopException("unknown form");
                        return new Raw { Bytes = forms.Xls(form), Type = "application/vnd.ms-excel" };
                    }

                #endregion
                #region shop info, geo, currency

                case "GET shopinfo":
                    {
                        var info = new Rec(Map("shop"));
                        foreach (string list in _shopLists)
                            info[list] = Rows(list).Select(r => (object)new Rec(r)).ToList();
                        return new List<object> { info };
                    }
                case "POST shopinfo":
                case "PUT shopinfo":
                    foreach (var p in data)
                    {
                        if (!_shopLists.Contains(p.Key))
                        {
                            Map("shop")[p.Key] = p.Value is Rec ? null : Convert.ToString(p.Value, _inv);
                            continue;
                        }
                        foreach (var e in Entries(p.Value as Rec ?? new Rec()))
                        {
                            Rec row = (method == "PUT" ? ById(p.Key, e.Key) : null) ?? Add(p.Key, new Rec());
                            Assign(row, e.Value, "title", "fee", "cost", "regions");
                            created[e.Key] = Str(row, "id");
                        }
                    }
                    return Ok(created);
                case "GET geo/countries":
                    return Filtered(Rows("countries"), query, "ids", "id");
                case "GET geo/regions":
                    return Filtered(Rows("regions"), query, "country_id", "country_id");
                case "GET geo/cities":
                    return Filtered(Rows("cities"), query, "region_id", "region_id");
                case "POST geo":
                    foreach (var e in Entries(data))
                    {
                        string type = Str(e.Value, "type");
                        if (string.IsNullOrEmpty(Str(e.Value, "name")) || (type != "country" && type != "region" && type != "city"))
                            throw new ShopException("wrong territory");
                        if (type != "country")
                            Need("countries", "id", Str(e.Value, "country_id"), "country not found");
                        if (type == "city")
                            Need("regions", "id", Str(e.Value, "region_id"), "region not found");
                        Rec row = Add(type == "city" ? "cities" : type == "region" ? "regions" : "countries", new Rec());
                        Assign(row, e.Value, "name", "descr", "ems", "region_id", "country_id");
                        created[e.Key] = Str(row, "id");
                    }
                    return Ok(created);
                case "GET core/currency":
                    {
                        var rates = query.Where(p => p.Key.StartsWith("value_", StringComparison.Ordinal)).ToList();
                        if (rates.Count == 0)
                            throw new ShopException("no rate");
                        foreach (var p in rates)
                            Map("rates")[p.Key.Substring(6).ToLowerInvariant()] = Fmt(Num(p.Value));
                        return new List<object> { new Rec { { "result", "ok" } } };
                    }
                case "GET core/cc":
                    {
                        // Recounts every variant's price into the site's currency at its rate.
                        double rate = Num(Str(Map("rates"), site) ?? throw new ShopException("no rate for site: " + site));
                        foreach (Rec t in Rows("prodtypes"))
                            t["price_" + site] = Fmt(Math.Round(Num(Str(t, "price")) * rate, 2));
                        return new List<object> { new Rec { { "result", "ok" } } };
                    }

                #endregion
            }

            throw new ShopException("unknown request: " + method + " " + area);
        }

        private void Update(string area, Rec row, Rec fields)
        {
            if (area == "products" && fields.ContainsKey("brand_id"))
                Need("brands", "id", Str(fields, "brand_id"), "brand not found");
            Assign(row, fields, "brand_id", "product_id", "title", "article", "active", "price", "currency");
            if (fields.ContainsKey("ProductCategories"))
                row["ProductCategories"] = Categories(fields["ProductCategories"]);
        }

        internal static List<Rec> Lines(Rec order)
        {
            object v;
            return order.TryGetValue("Items", out v) && v is List<object> ? ((List<object>)v).OfType<Rec>().ToList() : new List<Rec>();
        }

        private static List<Rec> History(Rec order)
        {
            return ((List<object>)order["History"]).OfType<Rec>().ToList();
        }

        private static void SetStatus(Rec order, string statusId, string story)
        {
            order["status"] = statusId;
            ((List<object>)order["History"]).Add(new Rec { { "status_id", statusId }, { "story", story ?? string.Empty }, { "date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", _inv) } });
        }

        private void UpdateOrder(Rec order, Rec fields)
        {
            if (fields.ContainsKey("status") && Str(fields, "status") != Str(order, "status"))
                SetStatus(order, Str(fields, "status"), null);
            Assign(order, fields, "user_id", "user_comment", "discount", "payment_id", "delivery_id", "delivery_sum", "payment_sum", "ems_serial");
            var items = (List<object>)order["Items"];
            foreach (var p in fields.ContainsKey("Items") ? fields["Items"] as Rec ?? new Rec() : new Rec())
            {
                Rec line = Lines(order).FirstOrDefault(i => Str(i, "id") == p.Key);
                if (Convert.ToString(p.Value, _inv) == "delete" || p.Value is Rec && line != null)
                {
                    if (line == null)
                        throw new ShopException("item not found: " + p.Key);
                    if (p.Value is Rec)
                        Assign(line, (Rec)p.Value, "title", "price", "cnt");
                    else
                        items.Remove(line);
                }
                else if (p.Value is Rec)
                {
                    line = new Rec { { "id", NextId("items") }, { "title", string.Empty }, { "product_article", string.Empty }, { "type_article", string.Empty }, { "price", "0" }, { "cnt", "1" } };
                    Assign(line, (Rec)p.Value, "title", "product_article", "type_article", "price", "cnt");
                    items.Add(line);
                }
            }
        }

        #endregion
    }
}
