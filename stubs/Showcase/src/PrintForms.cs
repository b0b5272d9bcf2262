// The web shop API stand-in: the order print forms (orders/orderBlank as an HTML page, orders/xls as an .xls file).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Rec = System.Collections.Generic.Dictionary<string, object>;

namespace ShowcaseStub
{
    /// <summary>
    /// Builds the forms from the order the shop holds, its client, its payment and delivery kinds.
    /// </summary>
    internal sealed class PrintForms
    {
        #region Private variables

        private static readonly string[] _titles = { "Бланк заказа", "Упаковочный лист", "Квитанция на оплату", "Опись вложения", "Бланк EMS с наложенным платежом", "Бланк EMS" };
        private static readonly string[] _columns = { "№", "Наименование", "Артикул", "Цена", "Кол-во", "Сумма" };

        private readonly List<string[]> _header = new List<string[]>();
        private readonly List<string[]> _lines = new List<string[]>();
        private readonly List<string[]> _totals = new List<string[]>();

        #endregion

        #region Constructors

        public PrintForms(Store store, Rec order)
        {
            Rec user = store.Find("users", "id", Store.Str(order, "user_id"));
            Rec profile = user != null && user.ContainsKey("Profile") ? user["Profile"] as Rec : null;
            Func<string, string> p = f => Store.Str(profile, f) ?? string.Empty;
            string name = string.Join(" ", new[] { p("lastname"), p("firstname"), p("middlename") }.Where(s => s.Length > 0));
            string place = string.Join(", ", new[] { p("idx"), p("country_text"), p("region_text"), p("city_text"), p("address") }.Where(s => s.Length > 0));

            _header.Add(new[] { "Заказ №", Store.Str(order, "id") + " (" + Store.Str(order, "site") + " № " + Store.Str(order, "local") + ")" });
            _header.Add(new[] { "Дата", Store.Str(order, "date") });
            _header.Add(new[] { "Покупатель", name });
            _header.Add(new[] { "Адрес", place });
            _header.Add(new[] { "Телефон", string.Join(", ", new[] { p("phone"), p("mphone") }.Where(s => s.Length > 0)) });
            _header.Add(new[] { "E-mail", Store.Str(user, "email_address") ?? string.Empty });
            _header.Add(new[] { "Способ оплаты", Store.Str(store.Find("payment_types", "id", Store.Str(order, "payment_id")), "title") ?? string.Empty });
            _header.Add(new[] { "Способ доставки", Store.Str(store.Find("delivery_types", "id", Store.Str(order, "delivery_id")), "title") ?? string.Empty });
            _header.Add(new[] { "Почтовый идентификатор", Store.Str(order, "ems_serial") ?? string.Empty });
            _header.Add(new[] { "Комментарий", Store.Str(order, "user_comment") ?? string.Empty });

            double sum = 0;
            foreach (Rec line in Store.Lines(order))
            {
                double price = Store.Num(line["price"]), count = Store.Num(line["cnt"]);
                sum += price * count;
                _lines.Add(new[] { (_lines.Count + 1).ToString(), Store.Str(line, "title"), Store.Str(line, "type_article") is string t && t.Length > 0 ? t : Store.Str(line, "product_article"), Store.Fmt(price), Store.Fmt(count), Store.Fmt(price * count) });
            }

            double discount = Store.Num(Store.Str(order, "discount") ?? "0"), delivery = Store.Num(Store.Str(order, "delivery_sum") ?? "0"), fee = Store.Num(Store.Str(order, "payment_sum") ?? "0");
            double goods = Math.Round(sum * (100 - discount) / 100, 2);
            _totals.Add(new[] { "Товаров на сумму", Store.Fmt(sum) });
            _totals.Add(new[] { "Скидка, %", Store.Fmt(discount) });
            _totals.Add(new[] { "Доставка", Store.Fmt(delivery) });
            _totals.Add(new[] { "Наложенный платёж", Store.Fmt(fee) });
            _totals.Add(new[] { "Итого к оплате", Store.Fmt(goods + delivery + fee) });
        }

        #endregion

        #region Members

        public string Html()
        {
            Func<string, string> e = s => (s ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
            var sb = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + _titles[0] + "</title></head><body>");
            sb.Append("<h1>").Append(_titles[0]).Append("</h1><table>");
            foreach (string[] row in _header)
                sb.Append("<tr><th align=\"left\">").Append(e(row[0])).Append("</th><td>").Append(e(row[1])).Append("</td></tr>");
            sb.Append("</table><table border=\"1\" cellspacing=\"0\"><tr>").Append(string.Concat(_columns.Select(c => "<th>" + c + "</th>"))).Append("</tr>");
            foreach (string[] row in _lines)
                sb.Append("<tr>").Append(string.Concat(row.Select(c => "<td>" + e(c) + "</td>"))).Append("</tr>");
            sb.Append("</table><table>");
            foreach (string[] row in _totals)
                sb.Append("<tr><th align=\"left\">").Append(e(row[0])).Append("</th><td>").Append(e(row[1])).Append("</td></tr>");
            return sb.Append("</table></body></html>").ToString();
        }

        /// <summary>
        /// form: 1 wrapper, 2 payment, 3 inventory, 4 EMS payment, 5 EMS.
        /// </summary>
        public byte[] Xls(int form)
        {
            var book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(_titles[form].Length > 31 ? _titles[form].Substring(0, 31) : _titles[form]);
            int r = 0;
            Action<IEnumerable<string>> put = cells =>
            {
                IRow row = sheet.CreateRow(r++);
                int c = 0;
                foreach (string cell in cells)
                {
                    double d;
                    if (c > 2 && double.TryParse(cell, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                        row.CreateCell(c++).SetCellValue(d);
                    else
                        row.CreateCell(c++).SetCellValue(cell);
                }
            };
            put(new[] { _titles[form] });
            r++;
            _header.ForEach(put);
            r++;
            // The wrapper and the EMS form carry the address alone; the others the goods too.
            if (form != 1 && form != 5)
            {
                put(_columns);
                _lines.ForEach(put);
                r++;
                _totals.ForEach(row => put(new[] { string.Empty, string.Empty, string.Empty, string.Empty, row[0], row[1] }));
            }
            sheet.SetColumnWidth(0, 24 * 256);
            sheet.SetColumnWidth(1, 48 * 256);
            using (var stream = new MemoryStream())
            {
                book.Write(stream);
                return stream.ToArray();
            }
        }

        #endregion
    }
}
