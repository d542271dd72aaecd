/*
 * Defines the abstract base for pattern converters, whose subclasses implement Convert to write
 * output for a state object to a TextWriter. Each converter keeps a link to a following converter,
 * minimum and maximum widths, an alignment flag, an option string, a reusable writer and a
 * properties dictionary. Static helpers for padding and for writing dictionaries and objects are
 * provided for subclasses.
 */
using System;
using System.IO;
using System.Collections;
using log4net.Repository;

namespace log4net.Util
{
	public abstract class PatternConverter
	{
		private static readonly string[] s_numericalUpperLimits = {
			"<10",  // 0
			"<100", // 1
			"<1000" // 2
		};

		private PatternConverter m_next = null;
		private int m_min = 0;
		/// <summary>
		/// The maximum width starts at int.MaxValue, so a new converter begins with no practical
		/// upper width.
		/// </summary>
		private int m_max = int.MaxValue;
		private bool m_leftAlign = false;
		private string m_option = null;

		private ReusableStringWriter m_formatWriter = null;
		private PropertiesDictionary m_properties = null;

		/// <summary>
		/// Each concrete converter must implement this to write its own text for the given state to
		/// the writer.
		/// </summary>
		protected abstract void Convert(TextWriter writer, object state);
      protected PatternConverter()
      {
      }

      public virtual PatternConverter Next
      {
         get
         {
            return default(PatternConverter);
         }
      }

      public virtual FormattingInfo FormattingInfo
      {
         get
         {
            return default(FormattingInfo);
         }
         set
         {
         }
      }

      public virtual string Option
      {
         get
         {
            return default(string);
         }
         set
         {
         }
      }

      public virtual PatternConverter SetNext(PatternConverter patternConverter)
      {
         return default(PatternConverter);
      }

      public virtual void Format(TextWriter writer, object state)
      {
      }

      protected static void SpacePad(TextWriter writer, int length)
      {
      }

      protected static void WriteDictionary(TextWriter writer,  ILoggerRepository repository, IDictionary value)
      {
      }

      protected static void WriteDictionary(TextWriter writer, ILoggerRepository repository, IDictionaryEnumerator value)
		{
		}

      protected static void WriteObject(TextWriter writer, ILoggerRepository repository, object value)
      {
      }

      /// <summary>
      /// Unlike the virtual members above, this reads and writes m_properties directly, so whatever
      /// is set is returned as is.
      /// </summary>
      public PropertiesDictionary Properties
      {
         get
         {
            return m_properties;
         }
         set
         {
            m_properties = value;
         }
      }
   }
}
