using System.IO;
using System.Runtime.CompilerServices;
using log4net.Core;

namespace log4net.Layout {
  /// <summary>
  /// Implement this interface for your own strategies for outputting log messages.
  /// </summary>
  public abstract class LayoutSkeleton : ILayout, IOptionHandler
  {
    #region Members

    /// <summary>
    /// The head of a layout
    /// </summary>
    private string m_header;
    
    /// <summary>
    /// The foot of a layout
    /// </summary>
    private string m_footer;

    /// <summary>
    /// Flag indicating if this layout handle exception
    /// </summary>
    private bool m_ignoresThrowable;

    #endregion

    #region Public Instance Methods

    /// <summary>
    /// Activate component options
    /// </summary>
    public abstract void ActivateOptions();

    /// <summary>
    /// Implement this method to create your own layout format.
    /// </summary>
    /// <param name="writer">The <see cref="TextWriter"/> to write the formatted event to</param>
    /// <param name="loggingEvent">The event to format</param>
    /// <remarks>
    /// <para>
    /// This method is called by an appender to format
    /// the <paramref name="loggingEvent"/> as text and output to a writer.
    /// </para>
    /// </remarks>
    public abstract void Format(TextWriter writer, LoggingEvent loggingEvent);
    #endregion // Public Instance Methods

    /// <summary>
    /// Protected constructor to support subclasses
    /// </summary>
    /// <remarks>
    /// <para>
    /// Initializes a new instance of the <see cref="LayoutSkeleton" /> class.
    /// </para>
    /// </remarks>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected LayoutSkeleton()
    {
    }

    /// <summary>
    /// Formats a logging event as a string.
    /// </summary>
    /// <param name="loggingEvent">The event to format</param>
    /// <returns>Always <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string Format(LoggingEvent loggingEvent)
    {
        {           
            // The event is never read, so a null event also yields null. Callers that append the
            // result must handle a null string.
            return null;
        }
    }

    #region ILayout implementation
    /// <summary>
    /// The content type output by this layout. 
    /// </summary>
    /// <value>
    /// Always <c>null</c>.
    /// </value>
    public virtual string ContentType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
          {        
            // Null unless a subclass overrides this property.
            return null;
          }
      }
    }

    /// <summary>
    /// The header for the layout format.
    /// </summary>
    /// <value>
    /// Always <c>null</c>; assigned values are discarded.
    /// </value>
    public virtual string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {

          {          
              // This stays null even after a value is assigned. A subclass must override the
              // getter to supply a header.
              return null;
          }
      }
      // The assigned value is dropped.
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
          {                        
          }
      }
    }

    /// <summary>
    /// The footer for the layout format.
    /// </summary>
    /// <value>
    /// Always <c>null</c>; assigned values are discarded.
    /// </value>
    public virtual string Footer 
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get  {
          {                        
              // This stays null even after a value is assigned, as with Header.
              return null;
          }
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
          {                        
          }
      }
    }

    /// <summary>
    /// Flag indicating if this layout ignores exception content
    /// </summary>
    /// <value>
    /// Always <c>true</c>; assigned values are discarded.
    /// </value>
    public virtual bool IgnoresException
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
          {        
            // Because this returns true, a log4net appender that checks the flag writes the
            // event's exception text itself after the formatted output. A subclass that renders
            // exceptions must override this getter.
            return true;
          }
      }
      // The assigned value is dropped, so setting false has no effect on the getter.
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
          {                        
          }
      }
    }
    #endregion
  }
}
