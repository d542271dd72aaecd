/*
 * Holds display options for the CE reader as auto-properties and five WPF colors, overriding
 * BaseSettings' Init and Save with empty bodies, so values start at their type defaults and
 * nothing is loaded or stored here.
 */
using System.Windows.Media;
using Lanrera.Common;

namespace Lanrera.Reader.CE.Models
{
    public class CEShowSettings : BaseSettings
    {

        /// <summary>
        /// Assigns nothing, so after Init Zoom is still 0 and every flag false until a caller sets
        /// them.
        /// </summary>
        public override void Init()
        {
        }


        /// <summary>
        /// Persists none of the properties below; changes last only as long as this instance.
        /// </summary>
        public override void Save()
        {
        }

        public double Zoom { get; set; }
        public bool IsShowAlt { get; set; }
        public bool IsShowHSK { get; set; }


        public bool IsShowDefinition { get; set; }
        public bool IsShowDefAbove { get; set; }

        public bool IsShowBopomofo { get; set; }
        public bool IsShowPinyin { get; set; }
        public bool IsShowPinyinSpace { get; set; }
        public bool IsShowPinyinLowercase { get; set; }
        public bool IsShowPinyinBelowOnHighlight { get; set; }

        public bool IsShowColorTones { get; set; }
        public bool IsShowCharToneMarks { get; set; }
        public bool IsShowToneNumbers { get; set; }
        public bool IsAddNumbersToDef { get; set; }


        public bool IsShowSource { get; set; }
        public bool IsShowRubyDefs { get; set; }
        public bool IsShowDefWithRuby { get; set; }

        /// <summary>
        /// Unset colors stay default(Color) until a caller assigns them.
        /// </summary>
        public Color ToneColor1 { get; set; }
        public Color ToneColor2 { get; set; }
        public Color ToneColor3 { get; set; }
        public Color ToneColor4 { get; set; }
        public Color ToneColor5 { get; set; }
    }
}
