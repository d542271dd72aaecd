namespace Lanrera.Reader.CE.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class SettingsView {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Resources will be acccessed in code built into assembly once culture sensitive strings are introduced and used later")]
        internal SettingsView() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get { return null; }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get { return null; }
            set {  }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numbers in Template Columns.
        /// </summary>
        public static string AddNumbersToCopy {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adds the tone numbers to Chinese text in template columns..
        /// </summary>
        public static string AddNumbersToCopyTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numbers in Definitions.
        /// </summary>
        public static string AddNumbersToDef {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adds the tone numbers to Chinese text in definitions..
        /// </summary>
        public static string AddNumbersToDefTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alt.
        /// </summary>
        public static string Alt {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy to Clipboard Content:.
        /// </summary>
        public static string CopyExportCP {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy and Export Settings.
        /// </summary>
        public static string CopyExportHeader {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Copy Template.
        /// </summary>
        public static string CopyExportRubify {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Makes the Copy Template an exact replica of the content in the reader, for easy pasting into another program. Numbers in the Copy Template appear in parentheses..
        /// </summary>
        public static string CopyExportRubifyTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Format: Simp., Bopomofo, Defn..
        /// </summary>
        public static string CopyExportTable {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header For Table Format.
        /// </summary>
        public static string CopyExportTableHeader {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check this to add a header row for table format text. For example, &apos;Chinese Trad. Pinyin Defn.&apos;.
        /// </summary>
        public static string CopyExportTableHeaderTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check this to add numbers to the text of the Table Format..
        /// </summary>
        public static string CopyExportTableTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag With These Files:.
        /// </summary>
        public static string CopyExportTag {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag the exported files with the local IP addresses of your computer. This will help you find the files if you move them to a different location. You can open WINDOWS files within this program to see which files have a tag..
        /// </summary>
        public static string CopyExportTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ctrl.
        /// </summary>
        public static string Ctrl {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debugging.
        /// </summary>
        public static string DebugHeader {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export as Anki Flashcards.
        /// </summary>
        public static string ExportAnki {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This exports file(s) in a format that can be imported into Anki.org flashcard program.
        ///1) A single .txt file (for unzipped files).
        ///2) A zipped file (for multiple Chinese text documents).
        ///Then use Anki&apos;s import feature to add the Chinese text to Anki..
        /// </summary>
        public static string ExportAnkiTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export as TXT Files.
        /// </summary>
        public static string ExportAsTXT {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Format Settings.
        /// </summary>
        public static string ExportFileFormat {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to These export formats are all tag-safe (unlike RTF). They are not limited in the number of characters (unlike the Clipboard). They are supported by all applications (unlike the RTF which requires a suitable word processor)..
        /// </summary>
        public static string ExportFileFormatTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Files.
        /// </summary>
        public static string ExportFilesHeader {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Open in Word:.
        /// </summary>
        public static string ExportFilesTag {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch Microsoft Word, if it is installed, with the exported file, with its tag and the pinyin column highlighted..
        /// </summary>
        public static string ExportFilesTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export as TXT for PLECO.
        /// </summary>
        public static string ExportPLECO {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Make Exports in UTF-8 Format.
        /// </summary>
        public static string ExportsInUTF8 {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zip Speech WAV Files.
        /// </summary>
        public static string ExportWAV {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zips the WAV speech files when more than one file is exported..
        /// </summary>
        public static string ExportWAVTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For.
        /// </summary>
        public static string For {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less...
        /// </summary>
        public static string More {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More...
        /// </summary>
        public static string MoreFor {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Files into Export Folder with Text.
        /// </summary>
        public static string MoveSpeechFiles {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Folder.
        /// </summary>
        public static string OpenFolderAfterExport {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show a dialog window that allows you to open the export folder within Windows Explorer..
        /// </summary>
        public static string OpenFolderAfterExportTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RTF Table Padding.
        /// </summary>
        public static string PaddingHeader {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the distance between rows (spaced paragraphs) and columns (tabbed space) when the Chinese text in the reader is copied or exported in Rich Text Format (rtf) with tables..
        /// </summary>
        public static string PaddingTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Format Settings.
        /// </summary>
        public static string PopupHeader {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the columns in window popups..
        /// </summary>
        public static string PopupHeaderTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must be running a Rich Text Format .rtf application (Word Pro 2 or above) and be sure the program is running before you attempt to paste..
        /// </summary>
        public static string RftTip2 {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text in the reader pasted or exported in Rich Text Format  /.rtf with tables (least loss of data)..
        /// </summary>
        public static string RtfTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Example: 营利 (bu4-tuo3)Turn a profit.
        /// </summary>
        public static string RubyExampleBopomofo {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Example: 营利yíng lì(jíng yíng)(bu4-tuo3)Turn a profit.
        /// </summary>
        public static string RubyExampleChineseSimp {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Example: 營利yíng lì(jíng yíng)(bu4-tuo3)Turn a profit.
        /// </summary>
        public static string RubyExampleChineseTrad {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Example: Turn a profit/to run (a business).
        /// </summary>
        public static string RubyExampleDefinition {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Example: yíng lì(jīng yíng)(bu4-tuo3).
        /// </summary>
        public static string RubyExamplePinyin {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font for Text in Table Template.
        /// </summary>
        public static string RubyTextFontSelection {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shift.
        /// </summary>
        public static string Shift {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Alternate Characters.
        /// </summary>
        public static string ShowAlternate {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alternate Chinese characters for variant words.
        ///e.g. 幹/干.
        /// </summary>
        public static string ShowAlternateTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adds bopomofo to the template in the copy and export settings..
        /// </summary>
        public static string ShowBopomofo {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bopomofo.
        /// </summary>
        public static string ShowBopomofoTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Character Tone Marks.
        /// </summary>
        public static string ShowCharToneMarks {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows the tone mark of individual Chinese characters.
        ///e.g. 幹/干 gàn.
        /// </summary>
        public static string ShowCharToneMarksTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Colored Pinyin Tones.
        /// </summary>
        public static string ShowColorTones {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays pinyin/zhuyin tones with color..
        /// </summary>
        public static string ShowColorTonesTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Definitions Above Table Rows.
        /// </summary>
        public static string ShowDefAbove {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows definitions above the Chinese characters and pinyin in the translation layout. This supercedes the function of using the container of the Chinese characters as a tooltip (that pops up when the mouse is hovering) holding  the definition..
        /// </summary>
        public static string ShowDefAboveTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Column of Definitions.
        /// </summary>
        public static string ShowDefinition {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows an additional column with the the definition..
        /// </summary>
        public static string ShowDefinitionTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Definitions in Pinyin Ruby.
        /// </summary>
        public static string ShowDefInRuby {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows translation (English text) in the pinyin text..
        /// </summary>
        public static string ShowDefInRubyTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Group Bar.
        /// </summary>
        public static string ShowGroupBar {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show the bar next to reading text with groups.
        /// </summary>
        public static string ShowGroupBarTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Settings for Selected Text.
        /// </summary>
        public static string ShowHeader {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include HSK Level.
        /// </summary>
        public static string ShowHSK {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is from the bundled Handbook Standard Chinese Proficiency Test, released by the Hanban in 2010. Click the Reader/&quot;Word Freq.&quot; tab button to install the Microsoft Excel files. They are identical to the online list at http://www.chinesetest.cn/index.do..
        /// </summary>
        public static string ShowHSKTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Pinyin.
        /// </summary>
        public static string ShowPinyin {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Lowercase Pinyin.
        /// </summary>
        public static string ShowPinyinLowercase {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forces all Pinyin in all scripts including Bopomofo to lowercase..
        /// </summary>
        public static string ShowPinyinLowercaseTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Space Between Pinyin.
        /// </summary>
        public static string ShowPinyinSpace {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forces a space between each syllable. i.e. &apos;bù dǒng&apos; instead of &apos;bùdǒng&apos;..
        /// </summary>
        public static string ShowPinyinSpaceTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays pinyin/zhuyin pronunciation guide..
        /// </summary>
        public static string ShowPinyinTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Source Filename in Popups.
        /// </summary>
        public static string ShowSource {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you read with multiple documents (tabs) using Contextuali.exe, popups will show which documents the Chinese word was found in..
        /// </summary>
        public static string ShowSourceTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag 1 (e.g. for &apos;HSK Level&apos;).
        /// </summary>
        public static string ShowTag1 {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag 2 (e.g. for &apos;Frequency&apos; or &apos;Start Character&apos;).
        /// </summary>
        public static string ShowTag2 {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Tone Numbers.
        /// </summary>
        public static string ShowToneNumbers {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows the tone mark of pinyin syllable (number).
        ///e.g. gan4.
        /// </summary>
        public static string ShowToneNumbersTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Traditional Characters on Top.
        /// </summary>
        public static string ShowTraditionalFirst {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays traditional Chinese characters above simplified Chinese characters..
        /// </summary>
        public static string ShowTraditionalFirstTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Zoom Control.
        /// </summary>
        public static string ShowZoom {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle the zoom control visibility (Alt + Ctrl + numpad /, or Alt + Ctrl + / on the badly designed laptops without a numpad)..
        /// </summary>
        public static string ShowZoomTip {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Example: 营利 (bu4-tuo3).
        /// </summary>
        public static string TableExampleBopomofo {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Example: 营利.
        /// </summary>
        public static string TableExampleChineseSimp {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Example: 營利.
        /// </summary>
        public static string TableExampleChineseTrad {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undertake in good faith..
        /// </summary>
        public static string TableExampleDefinition {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Example: Turn a profit/to run (a business)..
        /// </summary>
        public static string TableExampleDefinition2 {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Example: 3.
        /// </summary>
        public static string TableExampleHSK {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Example: yíng lì(jīng yíng).
        /// </summary>
        public static string TableExamplePinyin {
            get { return null; }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Win.
        /// </summary>
        public static string Win {
            get { return null; }
        }
    }
}
