/*
 * Static helpers and process-wide state shared by the program. GetDivByCode matches the start of a
 * code against a fixed prefix-to-name table. ConvertToDoubleGl parses numbers written with either
 * a comma or a dot as the decimal separator. A group of helpers splits names around the first '$',
 * and ControlsDoAction walks a control tree. Four cell values, a workbook dictionary and a current
 * tree-list node are public static state that any caller can read or overwrite, and they keep
 * their values for the whole process.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace torbetra.Utils
{
    public static class Utils
    {
        /// <summary>
        /// The code is tested against five patterns in order, and the first match builds a
        /// candidate key. That key is then shortened one character at a time until it is found in
        /// dictPrefixes. Each loop either breaks on a hit or returns "" once it reaches its minimum
        /// length, so reaching the lookup below means the key exists. A null code throws
        /// ArgumentNullException from Regex.IsMatch.
        /// </summary>
        public static string GetDivByCode(string sCode)
        {
            string sPrefix = "";
            // Two or three leading digits are taken, greedily. For "0151" the key "015" is found;
            // for "123" the loop tries "123", then "12" and finds it; for "99" nothing matches at
            // length 2, so "" is returned.
            if (Regex.IsMatch(sCode, @"^(\d{2,3}).*", RegexOptions.IgnoreCase))
            {
                Match m = Regex.Match(sCode, @"^(?<index>\d{2,3}).*", RegexOptions.IgnoreCase);
                sPrefix = m.Groups["index"].ToString();
                int prefixLength = sPrefix.Length;
                while (prefixLength >= 2)
                {
                    if (dictPrefixes.ContainsKey(sPrefix.Substring(0, prefixLength)))
                    {
                        sPrefix = sPrefix.Substring(0, prefixLength);
                        break;
                    }
                    if(prefixLength > 2) prefixLength--;
                    else{
                       return "";
                    }
                }
            }
            else if (Regex.IsMatch(sCode, @"^[СC](59\-\d{1,2}).*", RegexOptions.IgnoreCase))
            {
                // The class [СC] accepts both the Cyrillic and the Latin letter, and IgnoreCase
                // also lets a lowercase one through. The letter is left out of the group and a
                // Latin "C" is prepended, so every input form hits the Latin keys.
                Match m = Regex.Match(sCode, @"^[СC](?<index>59\-\d{1,2}).*", RegexOptions.IgnoreCase);
                // At most two digits are taken after the dash, so for "С59-117" the key "C59-11"
                // matches.
                sPrefix = "C" + m.Groups["index"].ToString();
                int prefixLength = sPrefix.Length;
                // The minimum length is 3, so "C59" is the last key tried. For "C59-3" the loop
                // tries "C59-3", "C59-" and "C59", finds none of them, and returns "".
                while (prefixLength >= 3)
                {
                    if (dictPrefixes.ContainsKey(sPrefix.Substring(0, prefixLength)))
                    {
                        sPrefix = sPrefix.Substring(0, prefixLength);
                        break;
                    }
                    if (prefixLength > 3) prefixLength--;
                    else
                    {
                        return "";
                    }
                }
            }
            else if (Regex.IsMatch(sCode, @"^[TТ][СC](59\-\d{1,2}).*", RegexOptions.IgnoreCase))
            {
                sCode = new StringBuilder(sCode).Replace("С", "C").Replace("Т", "T").ToString();
                Match m = Regex.Match(sCode, @"^[TТ][СC](?<index>59\-\d{1,2}).*", RegexOptions.IgnoreCase);
                // The key is rebuilt from a literal Latin "TC", so "ТС59-12" written in Cyrillic
                // becomes "TC59-12". With a minimum length of 3, "TC59-7" tries "TC59-7", "TC59-",
                // "TC59" and "TC5", then returns "".
                sPrefix = "TC" + m.Groups["index"].ToString();
                int prefixLength = sPrefix.Length;
                while (prefixLength >= 3)
                {
                    if (dictPrefixes.ContainsKey(sPrefix.Substring(0, prefixLength)))
                    {
                        sPrefix = sPrefix.Substring(0, prefixLength);
                        break;
                    }
                    if (prefixLength > 3) prefixLength--;
                    else
                    {
                        return "";
                    }
                }
            }
            else if (Regex.IsMatch(sCode, @"^[TТ](\d{1,3}\-\d{1,3}).*", RegexOptions.IgnoreCase))
            {
                // This branch must stay before the plain "T" branch below, whose pattern also
                // matches these codes but drops everything after the dash. With this order,
                // "T128-99" resolves to its own key rather than to "T128".
                Match m = Regex.Match(sCode, @"^[TТ](?<index>\d{1,3}\-\d{1,3}).*", RegexOptions.IgnoreCase);
                sPrefix = "T" + m.Groups["index"].ToString();
                int prefixLength = sPrefix.Length;
                // A key of two characters such as "T1" is the top-level regional unit. A sub-code
                // with no key of its own falls back to it; for "T199-5" the loop tries "T199-5",
                // "T199-", "T199", "T19", then "T1".
                while (prefixLength >= 2)
                {
                    if (dictPrefixes.ContainsKey(sPrefix.Substring(0, prefixLength)))
                    {
                        sPrefix = sPrefix.Substring(0, prefixLength);
                        break;
                    }
                    if (prefixLength > 2) prefixLength--;
                    else
                    {
                        return "";
                    }
                }
            }
            else if (Regex.IsMatch(sCode, @"^[TТ](\d{1,3}).*", RegexOptions.IgnoreCase))
            {
                Match m = Regex.Match(sCode, @"^[TТ](?<index>\d{1,3}).*", RegexOptions.IgnoreCase);
                // Up to three digits are taken. "T114" is found directly. "T1234" captures "123"
                // and then falls back through "T123" and "T12" to "T1". "T999" tries "T999", "T99"
                // and "T9", then returns "".
                sPrefix = "T" + m.Groups["index"].ToString();
                int prefixLength = sPrefix.Length;
                while (prefixLength >= 2)
                {
                    if (dictPrefixes.ContainsKey(sPrefix.Substring(0, prefixLength)))
                    {
                        sPrefix = sPrefix.Substring(0, prefixLength);
                        break;
                    }
                    if (prefixLength > 2) prefixLength--;
                    else
                    {
                        return "";
                    }
                }
            }
            else
            {
                // Codes that fit none of the patterns, including the empty string, give "" without
                // any lookup.
                return "";
            }
            try
            {
                // Trim removes any whitespace around the stored name before it is returned.
                return dictPrefixes[sPrefix].Trim();
            }
            catch (KeyNotFoundException)
            {
                return "";
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Four process-wide cell values start at 0 and are read and written through the public
        /// properties below.
        /// </summary>
        static double _cell_2531 = 0;
        public static double Cell_2531
        {
            get { return Utils._cell_2531; }
            set { Utils._cell_2531 = value; }
        }
        static double _cell_2631 = 0;
        public static double Cell_2631
        {
            get { return Utils._cell_2631; }
            set { Utils._cell_2631 = value; }
        }
        static double _cell_36 = 0;
        public static double Cell_36
        {
            get { return Utils._cell_36; }
            set { Utils._cell_36 = value; }
        }
        static double _cell_37 = 0;
        public static double Cell_37
        {
            get { return Utils._cell_37; }
            set { Utils._cell_37 = value; }
        }

        /// <summary>
        /// This is false only when Cell_36 is strictly less than Cell_37. With 4 and 5 it is false;
        /// with 5 and 5, or both left at 0, it is true. If either value is NaN, the &lt; test is
        /// false, so the result is true.
        /// </summary>
        public static bool CellComparison
        {
            get 
            {
                if(Utils._cell_36 < Utils._cell_37)
                {
                    return false;
                }else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// This is a public, process-wide, mutable dictionary that starts empty, so any caller may
        /// add, replace or remove entries.
        /// </summary>
        public static Dictionary<string, object> dctWorkbook = new Dictionary<string, object>();
        
        //Словарь соответствия кода подразделения наименованию
        private static Dictionary<string, string> dictPrefixes = new Dictionary<string, string>() 
            {
                { "06", "Первый заместитель Председателя Банка России" },
                { "12", "Департамент финансового мониторинга и валютного контроля" },
                { "14", "Департамент допуска и прекращения деятельности финансовых организаций" },
                { "015", "Заместитель Председателя Банка России" },
                { "28", "Департамент корпоративных отношений" },
                { "39", "Департамент противодействия недобросовестным практикам" },
                { "35", "Департамент финансовой стабильности" },
                { "27", "Департамент полевых учреждений" },
                { "44", "Департамент микрофинансового рынка" },
                { "47", "Департамент обработки отчетности" },
                { "51", "Департамент развития финансовых рынков" },
                { "52", "Департамент допуска на финансовый рынок" },
                { "53", "Департамент страхового рынка" },
                { "C59-11", "Управление \"С\" по обработке обращений" },
                { "TC59-11", "Управление \"С\" по обработке обращений" },
                { "C59-12", "Управление \"В\" по обработке обращений" },
                { "TC59-12", "Управление \"В\" по обработке обращений" },
                { "54", "Департамент коллективных инвестиций и доверительного управления" },
                { "55", "Департамент рынка ценных бумаг и товарного рынка" },
                { "56", "Главное управление рынка микрофинансирования и методологии финансовой доступности" },
                { "57", "Департамент сбора и обработки отчётности некредитных финансовых организаций" },
                { "58", "Главное управление противодействия недобросовестным практикам поведения на открытом рынке" },
                { "59", "Служба по защите прав потребителей и обеспечению доступности финансовых услуг" },
                { "C59-4", "Управление Службы по защите прав потребителей и обеспечению доступности финансовых услуг в Центральном федеральном округе" },
                { "C59-10", "Управление Службы по защите прав потребителей и обеспечению доступности финансовых услуг в Дальневосточном федеральном округе" },
                { "C59-7", "Управление Службы по защите прав потребителей и обеспечению доступности финансовых услуг в Приволжском федеральном округе" },
                { "C59-5", "Управление Службы по защите прав потребителей и обеспечению доступности финансовых услуг в Северо-Западном федеральном округе" },
                { "C59-9", "Управление Службы по защите прав потребителей и обеспечению доступности финансовых услуг в Сибирском федеральном округе" },
                { "C59-8", "Управление Службы по защите прав потребителей и обеспечению доступности финансовых услуг в Уральском федеральном округе" },
                { "C59-6", "Управление Службы по защите прав потребителей и обеспечению доступности финансовых услуг в Южном федеральном округе" },
                { "T1", "ГУ Банка России по ЦФО" },
                { "T114", "Отделение по Белгородской обл. ГУ Банка России по ЦФО" },
                { "T115", "Отделение по Брянской обл. ГУ Банка России по ЦФО" },
                { "T117", "Отделение по Владимирской обл. ГУ Банка России по ЦФО" },
                { "T120", "Отделение по Воронежской обл. ГУ Банка России по ЦФО" },
                { "T124", "Отделение по Ивановской обл. ГУ Банка России по ЦФО" },
                { "T129", "Отделение по Калужской обл. ГУ Банка России по ЦФО" },
                { "T134", "Отделение по Костромской обл. ГУ Банка России по ЦФО" },
                { "T138", "Отделение по Курской обл. ГУ Банка России по ЦФО" },
                { "T142", "Отделение по Липецкой обл. ГУ Банка России по ЦФО" },
                { "T154", "Отделение по Орловской обл. ГУ Банка России по ЦФО" },
                { "T161", "Отделение по Рязанской обл. ГУ Банка России по ЦФО" },
                { "T166", "Отделение по Смоленской обл. ГУ Банка России по ЦФО" },
                { "T168", "Отделение по Тамбовской обл. ГУ Банка России по ЦФО" },
                { "T128", "Отделение по Тверской обл. ГУ Банка России по ЦФО" },
                { "T170", "Отделение по Тульской обл. ГУ Банка России по ЦФО" },
                { "T178", "Отделение по Ярославской обл. ГУ Банка России по ЦФО" },
                { "T2", "Северо-Западное ГУ Банка России" },
                { "T211", "Отделение по Архангельской обл. Северо-Западного ГУ Банка России" },
                { "T219", "Отделение по Вологодской обл. Северо-Западного ГУ Банка России" },
                { "T227", "Отделение по Калининградской обл. Северо-Западного ГУ Банка России" },
                { "T241", "Отделение по Ленинградской обл. Северо-Западного ГУ Банка России" },
                { "T247", "Отделение по Мурманской обл. Северо-Западного ГУ Банка России" },
                { "T249", "Отделение по Новгородской обл. Северо-Западного ГУ Банка России" },
                { "T258", "Отделение по Псковской обл. Северо-Западного ГУ Банка России" },
                { "T286", "Отделение-НБ по Республике Карелия Северо-Западного ГУ Банка России" },
                { "T287", "Отделение-НБ по Республике Коми Северо-Западного ГУ Банка России" },
                { "T3", "Южное ГУ Банка России" },
                { "T312", "Отделение по Астраханской обл. Южного ГУ Банка России" },
                { "T318", "Отделение по Волгоградской обл. Южного ГУ Банка России" },
                { "T35", "Отделение по Республике Крым Банка России" },
                { "T360", "Отделение по Ростовской обл. Южного ГУ Банка России" },
                { "T307", "Отделение по Ставропольскому краю Южного ГУ Банка России" },
                { "T367", "Отделение по г. Севастополь Банка России" },
                { "T379", "Отделение-НБ по Республике Адыгея Южного ГУ Банка России" },
                { "T382", "Отделение-НБ по Республике Дагестан Южного ГУ Банка России" },
                { "T326", "Отделение-НБ по Республике Ингушетия Южного ГУ Банка России" },
                { "T383", "Отделение-НБ по Кабардино-Балкарской Республике Южного ГУ Банка России" },
                { "T385", "Отделение-НБ по Республике Калмыкия Южного ГУ Банка России" },
                { "T391", "Отделение-НБ по Карачаево-Черкесской Республике Южного ГУ Банка России" },
                { "T390", "Отделение-НБ по Республике Северная Осетия Южного ГУ Банка России" },
                { "T396", "Отделение-НБ по Чеченской Республике Южного ГУ Банка России" },
                { "T4", "Волго-Вятское ГУ Банка России" },
                { "T433", "Отделение по Кировской обл. Волго-Вятского ГУ Банка России" },
                { "T456", "Отделение по Пензенской обл. Волго-Вятского ГУ Банка России" },
                { "T436", "Отделение по Самарской обл. Волго-Вятского ГУ Банка России" },
                { "T463", "Отделение по Саратовской обл. Волго-Вятского ГУ Банка России" },
                { "T473", "Отделение по Ульяновской обл. Волго-Вятского ГУ Банка России" },
                { "T488", "Отделение-НБ по Республике Марий Эл Волго-Вятского ГУ Банка России" },
                { "T489", "Отделение-НБ по Республике Мордовия Волго-Вятского ГУ Банка России" },
                { "T492", "Отделение-НБ по Республике Татарстан Волго-Вятского ГУ Банка России" },
                { "T494", "Отделение-НБ по Удмуртской Республике Волго-Вятского ГУ Банка России" },
                { "T497", "Отделение-НБ по Чувашской Республике Волго-Вятского ГУ Банка России" },
                { "T5", "Уральское ГУ Банка России" },
                { "T537", "Отделение по Курганской обл. Уральского ГУ Банка России" },
                { "T553", "Отделение по Оренбургской обл. Уральского ГУ Банка России" },
                { "T557", "Отделение по Пермскому краю Уральского ГУ Банка России" },
                { "T571", "Отделение по Тюменской обл. Уральского ГУ Банка России" },
                { "T575", "Отделение по Челябинской обл. Уральского ГУ Банка России" },
                { "T580", "Отделение-НБ по Республике Башкортостан Уральского ГУ Банка России" },
                { "T6", "Сибирское ГУ Банка России" },
                { "T601", "Отделение по Алтайскому краю Сибирского ГУ Банка России" },
                { "T676", "Отделение по Забайкальскому краю Сибирского ГУ Банка России" },
                { "T625", "Отделение по Иркутской обл. Сибирского ГУ Банка России" },
                { "T632", "Отделение по Кемеровской обл. Сибирского ГУ Банка России" },
                { "T604", "Отделение по Красноярскому краю Сибирского ГУ Банка России" },
                { "T652", "Отделение по Омской обл. Сибирского ГУ Банка России" },
                { "T669", "Отделение по Томской обл. Сибирского ГУ Банка России" },
                { "T684", "Отделение-НБ по Республике Алтай Сибирского ГУ Банка России" },
                { "T681", "Отделение-НБ по Республике Бурятия Сибирского ГУ Банка России" },
                { "T693", "Отделение-НБ по Республике Тыва Сибирского ГУ Банка России" },
                { "T695", "Отделение-НБ по Республике Хакасия Сибирского ГУ Банка России" },
                { "T7", "Дальневосточное ГУ Банка России" },
                { "T710", "Отделение по Амурской обл. Дальневосточного ГУ Банка России" },
                { "T799", "Отделение по Еврейской автономной обл. Дальневосточного ГУ Банка России" },
                { "T730", "Отделение по Камчатскому краю Дальневосточного ГУ Банка России" },
                { "T744", "Отделение по Магаданской обл. Дальневосточного ГУ Банка России" },
                { "T764", "Отделение по Сахалинской обл. Дальневосточного ГУ Банка России" },
                { "T708", "Отделение по Хабаровскому краю Дальневосточного ГУ Банка России" },
                { "T777", "Отделение по Чукотскому автономному округу Дальневосточного ГУ Банка России" },
                { "T798", "Отделение-НБ по Республике Саха (Якутия) Дальневосточного ГУ Банка России" },
                { "T128-99", "Центр по обработке отчетности (г. Тверь)" }
            };

        /// <summary>
        /// Преобразование строки в вещественное число
        /// </summary>
        public static double ConvertToDoubleGl(string sVal)
        {
            // Only ordinary spaces are removed, so grouped input such as "1 234,5" parses as
            // 1234.5.
            if (sVal != null) sVal = sVal.Replace(" ", string.Empty);
            double val = 0;
            NumberStyles style = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                     NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
                     NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent;
            // CreateSpecificCulture returns a fresh, writable instance, which is why its decimal
            // separator can be changed below without affecting any other culture object.
            CultureInfo culture = CultureInfo.CreateSpecificCulture("ru-ru");

            // A null or blank string, or any string containing "NaN", yields 0. A failed parse
            // also yields 0, so a caller cannot tell it apart from a real zero.
            if (sVal == null || sVal.Trim().Length == 0 || sVal.Contains("NaN")) return 0;

            // The comma is tried first, so "1,5" gives 1.5. AllowExponent accepts "1e3" as 1000,
            // and AllowTrailingSign accepts "5-" as -5.
            culture.NumberFormat.NumberDecimalSeparator = ",";
            if (Double.TryParse(sVal, style, culture, out val)) return val;

            // The same writable culture is switched to a dot, so "1.5", which the comma pass
            // rejected, now gives 1.5.
            culture.NumberFormat.NumberDecimalSeparator = ".";
            if (Double.TryParse(sVal, style, culture, out val)) return val;

            return 0;

        }

        /// <summary>
        /// This shared tree-list node is null until a caller sets it through CurrentNode.
        /// </summary>
        static TreeListNode _currentnode = null;

        public static TreeListNode CurrentNode
        {
            get { return Utils._currentnode; }
            set { Utils._currentnode = value; }
        }

        /// <summary>
        /// Returns the text before the first '$', or the whole name when there is none: "sum$12"
        /// gives "sum". A null name throws NullReferenceException.
        /// </summary>
        public static string GetFieldName(string name)
        {
            if (name.IndexOf('$') != -1) return name.Substring(0, name.IndexOf('$'));
            else return name;
        }

        /// <summary>
        /// The result keeps the '$' itself, so "sum$12" gives "$12". A name without '$' gives null,
        /// which InTree relies on.
        /// </summary>
        public static string GetNamePostfix(string name)
        {
            if (name.IndexOf('$') != -1) return name.Substring(name.IndexOf('$'));
            else return null;
        }

        /// <summary>
        /// Returns the text after the first '$': "sum$12" gives "12", and "sum$" gives the empty
        /// string. A name with no '$' is returned unchanged.
        /// </summary>
        public static string GetColumnName(string name)
        {
            if (name.IndexOf('$') != -1) return name.Substring(name.IndexOf('$') + 1);
            else return name;
        }

        /// <summary>
        /// True when nameDown's postfix begins with nameTop's postfix, so "x$1" is above "y$12".
        /// Two names with no '$' count as in the tree, and a nameTop with no '$' stands above every
        /// name.
        /// </summary>
        public static bool InTree(string nameTop, string nameDown)
        {
            string top = GetNamePostfix(nameTop);
            string down = GetNamePostfix(nameDown);
            // Both postfixes keep their '$', so "x$1" against "y$12" tests "$12".StartsWith("$1"),
            // which is true. The same test also makes "x$1" stand above "y$10", and equal
            // postfixes count as in the tree.
            if (down == null && top != null) return false;
            else if (down == null && top == null) return true;
            else if (top == null) return true;
            else return down.StartsWith(top);
        }

        /// <summary>
        /// The action runs on each descendant in depth-first pre-order, on a child before that
        /// child's own children, but never on ctrl itself. For a form holding a panel that holds a
        /// button, it runs on the panel and then on the button.
        /// </summary>
        public static void ControlsDoAction(Control ctrl, Action<Control> action)
        {
            foreach (Control cntrl in ctrl.Controls)
            {
                action(cntrl);
                if (cntrl.HasChildren) ControlsDoAction(cntrl, action);
            }
        }
    }
}
