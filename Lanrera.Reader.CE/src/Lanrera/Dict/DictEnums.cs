/*
 * Enumerations that describe a dictionary field: its stored data type, how it is displayed, how it
 * is indexed, and the language of its content.
 */
namespace Lanrera.Dict
{
    public enum DictDataType
    {
        Boolean,
        DateTime,
        Integer,
        Double,
        Text,
        Creative,
    }

    public enum DictDisplayType
    {
        Text,
        Definition,
        Title,
        Email,
        Url,
        Xml,
        Date,
        Image,
        Source,
        Integer,
        Float,
        Money,
        Other,
        _CETraditional,
        _CESimplified,
        _CEPinyin,
        _CEDef,
        _OxBilingML,
        Full,
    }

    public enum DictIndexType
    {
        None,
        Index,
        Unique,
        FullText,
        TermIndex,
    }

    public enum DictLanguage
    {
        /// <summary>
        /// Unknown is -1, and each language has an explicit number starting at 0, so a language's
        /// integer value stays the same even if the members are reordered.
        /// </summary>
        Unknown = -1,
        Cantonese = 0,
        English = 1,
        French = 2,
        German = 3,
        Swedish = 4,
        Mandarin = 5,
    }
}
