namespace Lanrera.Common
{
    public static class Constants {

        public const string DICT_ISON = "IsOn";
        public const string DICT_ISREADY = "IsReady";
        public const string DICT_ISONANDREADY = "IsOnAndReady";

        public const string LINEOFSTARS  = "****************************************";
        public const string LINEOFEQUALS = "========================================";
        public const string ELIPSIS      = "…";

        public static char circlenbr    = '①';
        public static char circlelower  = 'ⓐ';
        public static char circleupper  = 'Ⓐ';
        public static char circlezero   = '⓪';
        public static char parennbr     = '⑴';
        public static char parenlower   = '⒜';

#region publish system
        public static class FieldName {
            public const string COMBOSTR      = "combo_str";
            public const string COMBOLEN      = "combo_len";
            public const string DEFINITION    = "definition";
            public const string DEFNBR        = "defnbr";
            public const string ENGLISH        = "english";
            public const string ENTRYID        = "entryid";
            public const string FIRSTSEEN        = "firstseen";
            public const string FROMTABLE        = "fromtable";
            public const string INDEFINITION        = "indefinition";
            public const string ISADULT            = "isadult";
            public const string ISANYCASE        = "isanycase";
            public const string ISBIGRAM            = "isbigram";
            public const string ISCOMPLETE        = "iscomplete";
            public const string ISEXACT        = "isexact";
            public const string LASTSEEN        = "lastseen";
            public const string PINYIN        = "pinyin";
            public const string POS_CODE        = "pos_code";
            public const string REPLACEMENT        = "replacement"; 
            public const string SFREQ        = "sfreq";
            public const string SEARCHIX        = "searchix";
            public const string SIMPLIFIED        = "simplified";
            public const string SOURCE        = "source";
            public const string SOURCETYPE        = "sourcetype";
            public const string SUB_ID        = "sub_id";
            public const string SUBQUERYLEN        = "subquerylen";
            public const string TERM        = "term";
            public const string TERMLEN        = "termlen";
            public const string TERMID        = "termid";
            public const string TFREQ        = "tfreq";
            public const string TIMESSEEN        = "timesseen";
            public const string TITLE        = "title";
            public const string TRADITIONAL        = "traditional";
            public const string VEND_ID        = "vend_id";
        }
#endregion


#region downloadables system
        public static class CsvColumn {
            public const string NAME_COL       = "name";
            public const string SOURCETYPE_COL = "sourcetype";       
            public const string PASSWORD_COL   = "password";
            public const string ISSNOWBALL_COL = "issnowball";
            public const string SOURCE_COL     =  "source";
        }
#endregion


#region dictionaries
        public static class DictSource {
            public const string CEDICT_TYPE = "cedict";
            public const string CJK_TYPE = "cjk";
            public const string ESC_CJK_TYPE = "esccjk"; // Escaped 中文
            public const string EC_TEC = "ectec";
        }
#endregion
        public static string SPECIALMARKS = "!,|/﻿:;()[]{}。！？…：﹔；，﹐、（）[]【】「」『』ˌ-◇◆《》<>........－–—?－";
        public static string badcombosstastendregex = @"^[！？。，、]";

        public static string leadingtrailingregex = @"^[。，，；！？、：;①'&,・。\-<>?!\.（／「」『』《》'” ▪-  ̷′〝‘’Ⓐ™⒞”■᠎ ․「®／ 】．】】 ̷′〝‘d’Ⓐ™⒞”	 ᠎／ ▪ ̷ ° ]+|[。，；！？、：;'/（）'\.「」『』《》 ▪-  ̷′〝‘’Ⓐ™⒞”	■᠎ ․「®／】．】】 ̷′〝‘’Ⓐ™⒞”■᠎ ․「®／ ̷′〝‘’Ⓐ™⒞”■* ᠎◊%\-]+$";
        public static string METACHARSFORREGEX = @"([\s\(\)\[\]\<>{\}\.\*\$\#\@\!\?\-\'\+\\\/])";
        public static string leadingtrailingmetaregex = @"^"+METACHARSFORREGEX + "+|" + METACHARSFORREGEX + "+$";




        public static string skippedsinglewordsregex = @"^[]0-9０-９Ⅱ①〡丄上中丅下一二三四五六七八九十工＋＊．	【】〦×＿℃∶％∧∕√一丨丶丿乙厂匚卫叫叭叽叻叼另只叽兀右吊伞乍代付仨仃个丫们仪仿伫伞仟仄仂他忉丘丛久丑醜丰丯专业丱业丛丽丨丿乚乂义之卜丄丂丆丅卩亅乛丨丶丿乙及卯叉卞刁弓子巳卂工廾儿勹幺门韦攴宀宂宁宄夕大尢尣尸尺屮尤尥尨尪尬尭尰尨尢尣壬巛川廴廿异弃弋彑小少尛尜尕山彐彡丬尒尔尗尘业严当尚尙尤尥尨尪尬尭尰笲彳亍亓艹丬爿冫氵丷厂匚广疒屮彳廾辶亻犭忄扌丷刂饣攵灬纟礻衤钅忄》<\-·/)\(>,\.]+";
        public static string TrimFromCombos = ' ' + WordSegment.ChineseLongestMatchWordSegmenter.BadComboStartChars + '(';
        public static string TrimFromCombosRegex = @"^[" + TrimFromCombos + @"]*(";

    }
}
