using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Lanrera.Common;
using Lanrera.ViewModel;

namespace Lanrera.Dict
{
    /// <summary>
    /// Class to represent Cantonese dictionary terms.
    /// </summary>	
    public class BaseEntry : IEntry
    {
        public const string DB_PINYIN = Constants.FieldName.PINYIN;
        public const string DB_DEFINITION = Constants.FieldName.DEFINITION;

        #region "Constructor, Destructor"		
        /// <summary>
        /// Initializes a new instance of the BaseEntry class.
        /// </summary>
        public BaseEntry()
        {
            // The entry listens to its own event so that changes can be re-raised with a type
            // prefix.
            PropertyChanged += BaseEntry_PropertyChanged;
        }
        #endregion

        #region "instance - variables"

        protected int _entryId;
        protected IDict _source;
        protected string _term;
        protected string _definition;

        protected string _translatedDef;

        protected bool _isLast;

        protected ITerm _term_ref;

        #endregion

        #region "Instance methods"
        /// <summary>
        /// Clean a definition string
        /// </summary>
        static readonly Regex htmlTag = new Regex(@"(?<!\\)<.+?>\s?", RegexOptions.Compiled | RegexOptions.ExplicitCapture);

        /// <summary>
        /// Same rule for ruby markup in braces: "a{b} c" becomes "ac".
        /// </summary>
        static readonly Regex rubyTag = new Regex(@"(?<!\\)\{.+?\}\s?", RegexOptions.Compiled | RegexOptions.ExplicitCapture);
        public static string CleanRubyDef(string definition)
        {
            return htmlTag.Replace(definition, "");
        }
        public static string GetRubyDef(string definition)
        {
            return htmlTag.Replace(rubyTag.Replace(definition, ""), "");
        }

        public virtual string RubyDef
        {
            get
            {
                try
                {
                    // If cleaning throws, the raw definition is shown unchanged.
                    return GetRubyDef(Definition);
                }
                catch (Exception e)
                {
                    return Definition;
                }
            }
        }

        static IsAddNumbersToDefTracker addNumbersToDefTracker = new IsAddNumbersToDefTracker();

        /// <summary>
        /// EntryId is zero-based, so entry 0 gets the prefix "1. " and entry 4 gets "5. ".
        /// </summary>
        protected string GetNumberableDisplayDef(string sourceDef, bool addNumbers = true)
        {
            // Strip ruby markup
            string def = rubyTag.Replace(sourceDef, "");
            // Whether to number is a shared static setting, so it applies to every entry, not just
            // this one.
            if (addNumbersToDefTracker.IsAddNumbers)
            {
                string num = (EntryId + 1) + ". ";

                if (EntryDisplay.IsRightToLeft)
                    num += "\u200F";

                if (addNumbers)
                {
                    // Strip html markup
                    return num + htmlTag.Replace(def, "");
                }
                return num + def;
            }
            return htmlTag.Replace(def, "");
        }

        /// <summary>
        /// Returns a cleaned up def without html tags.
        /// </summary>
        public string DisplayDef { get { return GetNumberableDisplayDef(Definition); } }
        /// <summary>
        /// Editing keeps ruby markup and drops only html tags. Export keeps everything.
        /// </summary>
        public string EditDef { get { return htmlTag.Replace(Definition, ""); } }
        public string ExportDef { get { return Definition; } }

        /// <summary>
        /// Returns a numbered def suitable for clipboard or printing.
        /// </summary>
        public string NumberedDef { get { return GetNumberableDisplayDef(Definition); } }
        /// <summary>
        /// The translation uses the entry's own number, so it lines up with NumberedDef.
        /// </summary>
        public string NumberedTranslation { get { return TranslatedDef == null ? null : GetNumberableDisplayDef(TranslatedDef); } }
        #endregion

        #region "Events"
        /// <summary>
        /// Pass notifications to associated term.
        /// </summary>	
        void BaseEntry_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The prefix comes from the runtime type, so subclasses prefix with their own name.
            string prefix = GetType().FullName + ".";
            // Re-raised names start with this type's full name, so when they come back through
            // this handler they are not raised again. A null name still goes through once and gets
            // the prefix.
            if (_term_ref != null && (e.PropertyName == null || !e.PropertyName.StartsWith(prefix)))
                // Tell the term(with which we are associated) about our change. (e.g. Definition)
                NotifyPropertyChanged(prefix + e.PropertyName);
        }
        #endregion

        #region "Properties"

        /// <summary>
        /// Gets/sets the dictionary source for this term.
        /// </summary>
        public IDict Source
        {
            get { return _source; }
            set { _source = value; }
        }

        /// <summary>
        /// Gets/sets the official definition string.
        /// </summary>
        public string Definition
        {
            get { return _definition; }
            set { _definition = value; }
        }
        /// <summary>
        /// Gets/sets the translated definition.
        /// </summary>
        public string TranslatedDef
        {
            get
            {
                return _translatedDef;
            }
            set
            {
                _translatedDef = value;
            }
        }

        /// <summary>
        /// Gets/sets the entry id for this term.
        /// </summary>
        public int EntryId
        {
            get { return _entryId; }
            set { _entryId = value; }
        }

        /// <summary>
        /// Default preferred chinese/romanization style.
        /// </summary>
        public bool IsCantonese
        {
            get
            {
                // This reflects the shared display setting, not anything stored in this entry.
                if (EntryDisplay.IsJyutping)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Gets/sets whether this term is last on combined or multi-list.
        /// Used for rightmost displays...
        /// </summary>
        public bool IsLast
        {
            get { return _isLast; }
            set
            {
                _isLast = value;
            }
        }

        public ITerm Term
        {
            get { return this._term_ref; }
            set
            {
                _term_ref = value;
            }
        }

        #endregion
        #region "Events"
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region "INotifyPropertyChanged Members"
        protected void NotifyPropertyChanged(string info)
        {
            // Raising is skipped when nothing is subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
        #region "Object override methods"
        /// <summary>
        /// Returns key/value pair list as string.
        /// </summary>
        public override string ToString()
        {
            // For example, "EntryId:3 Definition:foo". EntryId is shown as stored, zero-based.
            return "EntryId:" + EntryId.ToString() + " " + "Definition:" + Definition;
        }
        #endregion
    }
}
