/*
 * Shared constants: field-name and CSV-column strings, dictionary source keys, separator lines,
 * Chinese punctuation sets, a reserved-word list and regular-expression patterns built from some
 * of these. Static field initializers run in declaration order, so any field that feeds another
 * must stay above it: METACHARSFORREGEX feeds the lead/trail meta pattern and TrimFromCombos, and
 * TrimFromCombos feeds TrimFromCombosRegex. Fields with no initializer hold their defaults when
 * the type initializes.
 */
using System.Text.RegularExpressions;

namespace Norradex.Common
{
    /// <summary>
    /// Constants
    /// </summary>
    public static class Constants
    {
        public static class FieldName
        {
            public const string BOPOMOFO    = "bopomofo";
            public const string COMBOSTR    = "combo_str";
            public const string COMBOLEN    = "combo_len";
            public const string DEFINITION  = "definition";
            public const string DEFNBR      = "defnbr";
            public const string HEADWORD    = "headword";
            public const string ENGLISH     = "english";
            public const string ENTRYID     = "entryid";
            public const string ENTRYORDER  = "entryorder";
            public const string FIRSTSEEN   = "firstseen";
            public const string FREQ        = "freq";
            public const string FROMTABLE   = "fromtable";
            public const string INDEFINITION = "indefinition";
            public const string HSK         = "hsk";
            public const string ISADULT     = "isadult";
            public const string ISANYCASE   = "isanycase";
            public const string ISBIGRAM    = "isbigram";
            public const string ISCOMPLETE  = "iscomplete";
            public const string ISEXACT     = "isexact";
            public const string LASTSEEN    = "lastseen";
            public const string PINYIN      = "pinyin";
            public const string POS_CODE    = "pos_code";
            public const string REPLACEMENT = "replacement";
            public const string SFREQ       = "sfreq";
            public const string SEARCHIX    = "searchix";
            public const string SIMPLIFIED  = "simplified";
            public const string SOURCE      = "source";
            public const string SOURCETYPE  = "sourcetype";
            public const string SUB_ID      = "sub_id";
            public const string SUBQUERYLEN = "subquerylen";
            public const string TERM        = "term";
            public const string TERMLEN     = "termlen";
            public const string TERMID      = "termid";
            public const string TFREQ       = "tfreq";
            public const string TIMESSEEN   = "timesseen";
            public const string TITLE       = "title";
            public const string TRADITIONAL = "traditional";
            public const string VEND_ID     = "vend_id";
            public const string WORD        = "word";
        }

        public static class CsvColumn
        {
            public const string NAME_COL        = "name";
            public const string SOURCETYPE_COL  = "sourcetype";
            public const string PASSWORD_COL    = "password";
            public const string ISSNOWBALL_COL  = "issnowball";
            public const string SOURCE_COL      = "source";
        }

        public static class DictSource
        {
            public const string CEDICT_TYPE       = "cedict";
            public const string CJK_TYPE          = "cjk";
            public const string ESC_CJK_TYPE      = "esccjk";
            public const string EC_TEC            = "ectec";
        }

        public const string DICT_ISON       = "IsOn";
        public const string DICT_ISREADY    = "IsReady";
        public const string DICT_ISONANDREADY = "IsOnAndReady";

        public const string LINEOFSTARS     = "****************************************";
        public const string LINEOFEQUALS    = "========================================";
        public const string LINEOFDASHES    = "-------------------------------";
        public const string ELLIPSIS        = "…";

        /// <summary>
        /// These chars have no initializer, so they start as '\0', and EUROPEANFULLWIDTH starts as
        /// null.
        /// </summary>
        public static char circlenbr;
        public static char circlelower;
        public static char circleupper;
        public static char circlezero;
        public static char parennbr;
        public static char parenlower;
        public static char[] EUROPEANFULLWIDTH;
        /// <summary>
        /// U+3000, the ideographic space, which char.IsWhiteSpace reports as whitespace.
        /// </summary>
        public static char CHINESEFULLSPACE = '　';
        public static char[] CHINESEMARKS =
            {
                '！', '？', '…', '‥', '·', '‧', '․', '‸', '，', '、', '。', '．',
                '（', '）', '｛', '｝', '〈', '〉', '《', '》', '「', '」', '『', '』', '『', '』',
                '【', '】', '﹁', '﹂', '﹃', '﹄', '〔', '〕', '︵', '︶', '︷', '︸',
                '︹', '︺', '︿', '﹀', '︽', '﹀', '︿', '︾',
                'ー','〜','～','―','‒','†','‡','ˇ','∶','：'
            };
        public static char FULLWIDTHUNDERLINE = 'ˍ';
        public static char FULLWIDTHCARET = '‸';

        /// <summary>
        /// This is not a verbatim literal, so it holds three characters: line feed, carriage return
        /// and form feed.
        /// </summary>
        public static string LINEBREAKS = "\n\r\f";
        public static string SPECIALMARKS;

        /// <summary>
        /// Words are lowercase and separated by semicolons, and some of them, such as "replace" and
        /// "limit", occur twice. Because the string ends with ';', Split(';') also yields a final
        /// empty entry.
        /// </summary>
        public static string SQLRESERVEDWORDS = "csv;dll;dclrib;dlc;drib;library;" +
            "exe;com;dir;ren;del;" +
            "help;cls;mv;cp;type;find;" +
            "create;replace;alter;tablespace;tablespacefilezize;" +
            "use;" +
            "select;insert;update;replace;delete;trunc;%trunc;alter;create;drop;rename;" +
            "group;order;asc;count;limit;offset;" +
            "set;" +
            "begin;transaction;end;" +
            "commit;rollback;" +
            "primary;key;foreign;references;unique;constraint;escape;" +
            "from;in;where;on;" +
            "not;is;null;notnull;like;glob;match;having;exists;any;all;" +
            "and;or;" +
            "as;" +
            "table;index;trigger;" +
            "between;case;when;then;else;" +
            "syntax;lexical;ix;limit;offset;total;";

        /// <summary>
        /// The verbatim literal spans two source lines, so the line break and the second line's
        /// indentation are part of the pattern unless RegexOptions.IgnorePatternWhitespace is used.
        /// Each doubled quote stands for one literal quote.
        /// </summary>
        public static string badcombosstastendregex =
        @"""(?![ ])(?=.*\}\}(?![\'])(?!.*\{\{
          (?![\'])(?![ ])(?!.*\{\{.*\}\}))).*?(|.)\}\})(?![\'])(?=.*\}\}""(?![\'])).*";

        /// <summary>
        /// Because word is lazy and trail is greedy before \z, trail takes the whole punctuation
        /// run at the end: "hello?!" gives word "hello" and trail "?!".
        /// </summary>
        public static string leadingtrailingregex = // used for whenever we split searchstring intos words
            @"(?<lead>\p{P}*?)(?<word>.+?)(?<trail>\p{P}*)\z";

        /// <summary>
        /// The verbatim @"\" is one backslash, so the value is a backslash followed by the thirteen
        /// characters (|)[]*+?{}-_/.
        /// </summary>
        public static string METACHARSFORREGEX =
            @"\" + "(|)[]*+?{}-_/";

        /// <summary>
        /// Escapes ']' and '-', which would end a [...] character class or form a range in it.
        /// </summary>
        private static string EscapeForCharClass(string chars)
        {
            // For example, "a]-b" becomes "a\]\-b".
            return chars.Replace("]", @"\]").Replace("-", @"\-");
        }

        /// <summary>
        /// The literal "[\" ends in a backslash that pairs with the leading backslash of
        /// METACHARSFORREGEX to form \\, so the class matches a literal backslash and the other
        /// metacharacters. Trail then takes the trailing run of them: "abc?*" gives word "abc" and
        /// trail "?*".
        /// </summary>
        public static string leadingtrailingmetaregex = // used for whenevr we split searchstring intos words
            @"(?<lead>[\" + EscapeForCharClass(METACHARSFORREGEX) + @"]*?)(?<word>.+?)(?<trail>[\" + EscapeForCharClass(METACHARSFORREGEX) + @"]*)\z";

        public static string skippedsinglewordsregex;

        static string[] wordArray;

        /// <summary>
        /// SPECIALMARKS has no initializer, so it is null at this point and the concatenation
        /// treats it as empty. The value is therefore METACHARSFORREGEX followed by a space.
        /// </summary>
        public static string TrimFromCombos =
            METACHARSFORREGEX +
            SPECIALMARKS +
            " ";

        /// <summary>
        /// Regex.Escape escapes the backslash, '(', '|', ')', '[', '*', '+', '?', '{' and the
        /// space, but leaves ']' and '-', which EscapeForCharClass then escapes. The result is a
        /// one-character class matching any of the fifteen characters.
        /// </summary>
        public static string TrimFromCombosRegex =
             @"[" + EscapeForCharClass(Regex.Escape(TrimFromCombos)) + @"]";
    }
}
